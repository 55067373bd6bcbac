using UnityEngine;

/// <summary>
/// The list of lessons that the viewer returns to.
/// </summary>
public class ListView : MonoBehaviour {
}
