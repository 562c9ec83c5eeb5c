// The Unity player's part: loads the first scene (or the one named as argument), then takes one
// command a line on standard input and runs the frames it needs.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Application.LoadLevel(args.Length > 0 ? args[0] : "SplashScene");
		// The load's frame, and one more, as after any input: a first show sees what Start drew.
		Engine.Step();
		Engine.Step();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Execute(line);
	}

	/// <summary>
	/// wait S, click NAME (or PARENT/NAME), drag TEXT, key NAME, focus false|true, show. An input
	/// ends with one more frame, so that what it leaves on screen is what the scripts have drawn
	/// (a scene it loads has had its Start).
	/// </summary>
	public static void Execute(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
			case "":
				return;
			case "wait":
				Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture));
				return;
			case "show":
				Show();
				return;
			case "click":
				Click(argument);
				break;
			case "drag":
				Drag(argument);
				break;
			case "key":
				Engine.PressKey(argument);
				Engine.Step();
				break;
			case "focus":
				bool focus = bool.Parse(argument);
				Engine.Broadcast("OnApplicationFocus", focus);
				Engine.Broadcast("OnApplicationPause", !focus);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		if (!Engine.quit) Engine.Step();
	}

	static void Click(string path)
	{
		int cut = path.LastIndexOf('/');
		GameObject target = GameObject.Find(path.Substring(cut + 1));
		if (cut > 0) {
			GameObject parent = GameObject.Find(path.Substring(0, cut));
			Transform child = parent == null ? null : parent.transform.Find(path.Substring(cut + 1));
			target = child == null ? null : child.gameObject;
		}
		if (target == null) {
			Console.WriteLine("no object " + path);
			return;
		}
		Press(target, target, "click");
	}

	/// <summary>
	/// Drags the game piece that shows the text onto the drop zone and lets go.
	/// </summary>
	static void Drag(string text)
	{
		GameObject[] zones = GameObject.FindGameObjectsWithTag("DropZoneTag");
		foreach (GameObject piece in GameObject.FindGameObjectsWithTag("GamePieceTag")) {
			if (zones.Length > 0 && piece.transform.Find("New Text").GetComponent<TextMesh>().text == text) {
				Press(piece, zones[0], "drag");
				return;
			}
		}
		Console.WriteLine("no piece " + text + " and drop zone to drag it onto");
	}

	/// <summary>
	/// Presses the mouse on the target, moves it to where it is let go, and releases it.
	/// </summary>
	static void Press(GameObject target, GameObject releaseOn, string what)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		if (!Engine.Mouse(target, "OnMouseDown")) {
			Console.WriteLine(target.name + " takes no " + what);
			return;
		}
		Engine.Step();
		if (releaseOn != target) {
			Input.mousePosition = Camera.main.WorldToScreenPoint(releaseOn.transform.position);
			Engine.Mouse(target, "OnMouseDrag");
			Engine.Step();
		}
		Engine.Mouse(target, "OnMouseUp");
		Engine.Step();
	}

	/// <summary>
	/// What the screen shows: every object with an enabled renderer, then the audio that plays.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Engine.Objects()) {
			Renderer renderer = go.renderer;
			if (renderer == null || !renderer.enabled) continue;
			Transform parent = go.transform.parent;
			string line = "  " + (parent == null ? "" : parent.name + "/") + go.name
				+ string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##})", go.transform.position.x, go.transform.position.y);
			TextMesh mesh = go.GetComponent<TextMesh>();
			if (mesh != null) line += " \"" + mesh.text + "\"";
			SpriteRenderer sprite = renderer as SpriteRenderer;
			if (sprite != null && sprite.sprite != null) line += " [" + sprite.sprite.name + "]";
			Color color = renderer.material.color;
			if (color.g < 1 || color.b < 1) line += string.Format(CultureInfo.InvariantCulture, " color ({0}, {1}, {2})", color.r, color.g, color.b);
			Console.WriteLine(line);
		}
		foreach (GameObject go in Engine.Objects()) {
			AudioSource source = go.audio;
			if (source != null && source.isPlaying) Console.WriteLine("  " + go.name + " playing " + source.clip.name);
		}
	}
}
