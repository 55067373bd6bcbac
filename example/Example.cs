// The start: does the engine's part, building the scene that the scripts look up, then takes taps in turn.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Example
{
	public GameObject canvas, list, next;
	public Text steps;
	public Image image;
	CanvasView view;
	mToolsClass tools;

	static void Main (string[] taps)
	{
		Example scene = Build();
		foreach (string tap in taps) Console.WriteLine(scene.Tap(tap));
	}

	public static Example Build ()
	{
		Example e = new Example();
		// Loads params.xml, before any ad call.
		e.tools = new mToolsClass();
		e.canvas = new GameObject("Canvas");
		e.next = new GameObject("tl_next", e.canvas);
		e.next.AddComponent<Button>();
		new GameObject("tl_back", e.canvas).AddComponent<Button>();
		GameObject panel = new GameObject("pnlBottom", e.canvas);
		panel.AddComponent<RepositionManager>();
		e.steps = new GameObject("txtSteps", panel).AddComponent<Text>();
		e.image = new GameObject("imgStep", e.canvas).AddComponent<Image>();
		e.list = new GameObject("List");
		e.view = e.canvas.AddComponent<CanvasView>();
		e.view.actListView = e.list.AddComponent<ListView>();
		return e;
	}

	// Takes one tap; tells what the screen shows.
	public string Tap (string tap)
	{
		if (int.TryParse(tap, out int id)) {
			list.SetActive(false);
			canvas.SetActive(true);
			Globals.CurrentID = id;
			view.StartShow();
		}
		else if (tap == "esc") {
			Input.keysHeld.Add(KeyCode.Escape);
			canvas.SendMessage("Update");
			Input.keysHeld.Clear();
		}
		else if (tap == "rate") tools.RateApp();
		else {
			// A hidden button can't be tapped.
			GameObject button = GameObject.Find("tl_" + tap);
			if (button) button.GetComponent<Button>().onClick.Invoke();
		}
		return tap + ": " + (image.sprite?.name ?? "-") + " [" + steps.text + "] next " + (next.activeSelf ? "shown" : "hidden")
			+ ", " + (list.activeSelf ? "list" : "viewer") + ", banner " + (mToolsClass.adsLoaded ? "loaded" : "none") + (Globals.IsAppRated ? ", rated" : "");
	}
}
