// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
public class Object
{
	public string name;

	/// <summary>
	/// Only a null check in this stub, unlike Unity, where a destroyed object also gives false.
	/// </summary>
	public static implicit operator bool (Object o)
	{
		return o != null;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
}

public class MonoBehaviour : Component {}

public class Transform : Component
{
	public Vector3 localPosition;
}

public struct Vector3
{
	public float x, y, z;
}

public class GameObject : Object
{
	static List<GameObject> all = new List<GameObject>();
	List<Component> components = new List<Component>();
	GameObject parent;
	public Transform transform;
	public bool activeSelf { get; private set; } = true;

	public GameObject (string name, GameObject parent = null)
	{
		this.name = name;
		this.parent = parent;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	// Active objects only, by name or "parent/child" path; the newest scene first.
	public static GameObject Find (string path)
	{
		return all.LastOrDefault(g => g.activeInHierarchy && g.Is(path));
	}

	bool Is (string path)
	{
		int i = path.LastIndexOf('/');
		if (i < 0) return name == path;
		return name == path.Substring(i + 1) && parent != null && parent.Is(path.Substring(0, i));
	}

	public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

	/// <summary>
	/// Only sets the flag in this stub; Unity also calls OnEnable or OnDisable on the object's
	/// scripts.
	/// </summary>
	public void SetActive (bool value)
	{
		activeSelf = value;
	}

	public T GetComponent<T> ()
	{
		return components.OfType<T>().FirstOrDefault();
	}

	// Calls the new component's Awake, as the engine does.
	public T AddComponent<T> () where T : Component, new()
	{
		T c = new T();
		c.gameObject = this;
		components.Add(c);
		Call(c, "Awake");
		return c;
	}

	/// <summary>
	/// Components without the method are skipped silently here; Unity by default logs an error when
	/// no component has it.
	/// </summary>
	public void SendMessage (string method)
	{
		foreach (Component c in components.ToList()) Call(c, method);
	}

	static void Call (Component c, string method)
	{
		c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(c, null);
	}
}

public class Sprite : Object {}

public class TextAsset : Object
{
	public string text;
}

// Reads the file of that path under Resources/ beside the program, whatever its extension.
public static class Resources
{
	public static T Load<T> (string path) where T : Object, new()
	{
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
		string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
		if (file == null) return null;
		T o = new T();
		o.name = Path.GetFileName(path);
		if (o is TextAsset t) t.text = File.ReadAllText(file);
		return o;
	}

	public static Object Load (string path)
	{
		return Load<TextAsset>(path);
	}
}

public enum KeyCode { Escape }

public static class Input
{
	public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

	public static bool GetKey (KeyCode key)
	{
		return keysHeld.Contains(key);
	}
}

public static class Application
{
	public static string lastURL;

	/// <summary>
	/// Records and prints the address here instead of opening it as Unity does.
	/// </summary>
	public static void OpenURL (string url)
	{
		lastURL = url;
		Console.WriteLine("open " + url);
	}
}
}

namespace UnityEngine.UI
{
public class Button : MonoBehaviour
{
	public ClickEvent onClick = new ClickEvent();

	public class ClickEvent
	{
		Action calls;

		public void AddListener (Action call)
		{
			calls += call;
		}

		public void Invoke ()
		{
			calls?.Invoke();
		}
	}
}

public class Text : MonoBehaviour
{
	public string text;
}

public class Image : MonoBehaviour
{
	public Sprite sprite;
}
}

namespace UnityEngine.SceneManagement {}
