using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sits on an object that moves for the banner; ResetPos puts every such object back.
/// </summary>
public class RepositionManager : MonoBehaviour {

static List<RepositionManager> managers = new List<RepositionManager>();
Vector3 startPos;

void Awake ()
{
	startPos = transform.localPosition;
	managers.Add(this);
}

public static void ResetPos ()
{
	foreach (RepositionManager m in managers) m.transform.localPosition = m.startPos;
}
} // class
