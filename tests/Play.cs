using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh launch of the player: its scenes registered, no saved settings,
/// the game's statics as at start, and standard output kept for the test to read.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", null);
		Scenes.Register();
		foreach (GameObject go in Engine.Objects()) {
			if (go.transform.parent == null) UnityEngine.Object.Destroy(go);
		}
		// An empty scene also clears what the last frame of the previous test makes.
		Engine.RegisterScene("", () => { });
		Application.LoadLevel("");
		Engine.Step();
		PlayerPrefs.DeleteAll();
		typeof(MusicSingleton).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Time.timeScale = 1;
		Engine.quit = false;
		Advertisement.isSupported = true;
		GameController.isMainRandom = true;
		GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_1;
		GameController.operation = PuzzleContainer.Puzzle.OPERATION.RANDOM;
		MainMenuController.isLocked = false;
		LevelSelectController.isLocked = false;
		LevelSelectButtonController.showStars = true;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>
	/// Starts the player on the scene with no input, and returns what its loading printed.
	/// </summary>
	protected string Load(string scene)
	{
		int start = output.ToString().Length;
		Console.SetIn(TextReader.Null);
		Program.Main(new[] { scene });
		return output.ToString().Substring(start);
	}

	/// <summary>
	/// Runs the player's commands and returns what they printed.
	/// </summary>
	protected string Run(params string[] commands)
	{
		int start = output.ToString().Length;
		foreach (string command in commands) Program.Execute(command);
		return output.ToString().Substring(start);
	}

	protected static string Scene
	{
		get { return Application.loadedLevelName; }
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>
	/// The text of the object, or of its "New Text" child.
	/// </summary>
	protected static string Text(string name)
	{
		GameObject go = Find(name);
		TextMesh mesh = go.GetComponent<TextMesh>() ?? go.transform.Find("New Text").GetComponent<TextMesh>();
		return mesh.text;
	}

	protected static string Sprite(GameObject go)
	{
		return ((SpriteRenderer)go.renderer).sprite.name;
	}

	/// <summary>
	/// The answer to the puzzle on screen, as the player reads it from the equation.
	/// </summary>
	protected static string Answer()
	{
		object controller = Find("GameController").GetComponent<GameController>();
		FieldInfo puzzle = typeof(GameController).GetField("currentPuzzle", BindingFlags.NonPublic | BindingFlags.Instance);
		return ((PuzzleContainer.Puzzle)puzzle.GetValue(controller)).GetAnswer();
	}

	protected static string WrongAnswer()
	{
		foreach (GameObject piece in GameObject.FindGameObjectsWithTag("GamePieceTag")) {
			string text = piece.transform.Find("New Text").GetComponent<TextMesh>().text;
			if (text != Answer()) return text;
		}
		return null;
	}

	/// <summary>
	/// The texts of the pieces with that tag, in the order they came, or the names of those without text.
	/// </summary>
	protected static string Pieces(string tag)
	{
		System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
		foreach (GameObject piece in GameObject.FindGameObjectsWithTag(tag)) {
			Transform text = piece.transform.Find("New Text");
			texts.Add(text == null ? piece.name : text.GetComponent<TextMesh>().text);
		}
		return string.Join(" ", texts);
	}
}
