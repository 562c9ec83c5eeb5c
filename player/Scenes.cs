// The Unity player's part: the game's scenes, built in code as the editor would lay them out, with
// blank placeholder art (named sprites and clips that hold nothing).
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each builder lays out one scene's objects in code; Engine runs it while it is loading that
/// scene, then wakes every object that is not kept, so scripts see the whole scene in Awake.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// One sprite object per look, shared by every scene; Show prints its name in brackets, so
	/// these names are what appear on screen.
	/// </summary>
	static readonly Sprite green = new Sprite("green");
	static readonly Sprite yellow = new Sprite("yellow");
	static readonly Sprite red = new Sprite("red");
	static readonly Sprite grey = new Sprite("grey");
	static readonly Sprite panel = new Sprite("panel");
	static readonly Sprite piece = new Sprite("piece");
	static readonly Sprite star = new Sprite("star");
	/// <summary>
	/// Indexed by star count 0 to 3, for the STARS_0 to STARS_3 fields of each level button.
	/// </summary>
	static readonly Sprite[] stars = { new Sprite("stars 0"), new Sprite("stars 1"), new Sprite("stars 2"), new Sprite("stars 3") };
	static readonly AudioClip menuMusic = new AudioClip("menu music");
	static readonly AudioClip gameMusic = new AudioClip("game music");

	/// <summary>
	/// Sets the 1280 x 800 screen and hands every scene's builder to the engine.
	/// </summary>
	public static void Register()
	{
		// Camera.aspect comes from these: 1280 / 800 = 1.6, so with orthographicSize 5 the view
		// spans x from -8 to 8 and y from -5 to 5.
		Screen.width = 1280;
		Screen.height = 800;
		// LoadLevel must get one of these names, or Load throws; registering a name again replaces
		// its builder.
		Engine.RegisterScene("SplashScene", Splash);
		Engine.RegisterScene("TutorialScene", Tutorial);
		Engine.RegisterScene("MainMenuScene", MainMenu);
		Engine.RegisterScene("LevelSelectScene", LevelSelect);
		Engine.RegisterScene("GameScene", Game);
		Engine.RegisterScene("GameOverScene", GameOver);
		Engine.RegisterScene("HighScoreScene", HighScore);
	}

	static void Splash()
	{
		Camera(false);
		Make("SplashController", null, 0, 0).AddComponent<SplashController>();
		Make("AdvertisementTest", null, 0, 0).AddComponent<AdvertisementTest>();
		Music(menuMusic);
	}

	static void Tutorial()
	{
		Camera(false);
		// The launcher is made first so that the controller's field can point at it.
		TutorialPieceLauncherController launcher = Launcher<TutorialPieceLauncherController>();
		Make("GameController", null, 0, 0).AddComponent<TutorialController>().tutorialPieceLauncherController = launcher;
	}

	static void MainMenu()
	{
		Camera(false);
		// A prefab outside the scene; the UnlockButton made under it is copied with it by
		// Instantiate.
		GameObject lockMessage = Window("MainMenuLock");
		Button<MainMenuButtonController>("UnlockButton", lockMessage, 0, -1);
		// Set matches field names by prefix, so "prefabScreen" fills any public field starting
		// with it whose type fits.
		Set(Make("MainMenuController", null, 0, 0).AddComponent<MainMenuController>(), "prefabScreen", Shade(), "prefabLock", lockMessage);
		Text("MainMenuScore", null, 0, 4, "");
		string[] buttons = { "ButtonGoToLevelSelect", "ButtonUrl", "ButtonMusic", "ButtonSpecialEffects", "ButtonRandom" };
		// x = -4 + 2i puts the five buttons at -4, -2, 0, 2 and 4.
		for (int i = 0; i < buttons.Length; i++) Button<MainMenuButtonController>(buttons[i], null, -4 + 2 * i, -3);
		Picture("BG", null, 0, 0, panel).AddComponent<BGController>();
		Sound("Sound Effects Click", new AudioClip("click"));
		Music(menuMusic);
	}

	static void LevelSelect()
	{
		Camera(false);
		Picture("LevelSelectWindow", null, 0, 0, panel).transform.localScale = new Vector3(12, 8, 1);
		Text("TotalScoreText", null, 0, 4.5f, "");
		Text("DisplayToggleText", null, 5, -4.5f, "Show Score");
		Button<LevelSelectController>("ToggleStarDisplay", null, 5, -4);
		Button<LevelSelectController>("BackButton", null, -5, -4);
		GameObject shade = Shade();
		GameObject computerSaysNo = Window("ComputerSaysNo");
		Button<LevelSelectController>("ContinueButton", computerSaysNo, 0, -1);
		string[] operations = { "ButtonSum", "ButtonSubtraction", "ButtonMultiplication", "ButtonDivision", "ButtonRandom" };
		// Rows sit at y = 4 - 1.6 * level: 2.4, 0.8, -0.8 and -2.4. Every row reuses the same
		// button names, so a click must name the row, as in Level2/ButtonSum.
		for (int level = 1; level <= 4; level++) {
			GameObject row = Make("Level" + level, null, 0, 4 - 1.6f * level);
			foreach (string operation in operations) {
				// The operation's index 0 to 4 gives x from -4 to 4; all twenty buttons share one
				// shade and one lock window.
				LevelSelectButtonController button = Set(Button<LevelSelectButtonController>(operation, row, -4 + 2 * System.Array.IndexOf(operations, operation), 0),
					"STARS_0", stars[0], "STARS_1", stars[1], "STARS_2", stars[2], "STARS_3", stars[3], "greyScreen", shade, "lockedPrefab", computerSaysNo);
				button.gameObject.tag = "LevelSelectTag";
				// Score text and star picture share the same spot under their button.
				Text("ScoreText", button.gameObject, 0, -0.5f, "");
				Picture("StarProgress", button.gameObject, 0, -0.5f, stars[0]);
			}
		}
		Sound("Sound Effects Click", new AudioClip("click"));
	}

	static void Game()
	{
		// Only the game scene's camera gets ShakeCameraScript.
		Camera(true);
		PieceLauncherController launcher = Launcher<PieceLauncherController>();
		Make("GameController", null, 0, 0).AddComponent<GameController>().pieceLauncherController = launcher;
		foreach (string counter in new[] { "GameTimer", "GameScore", "GameCurrentPuzzle" }) {
			// Each counter is a panel with a child "New Text"; all three stand at (0, 4.3), and
			// only the timer starts with text, "30".
			Text("New Text", Picture(counter, null, 0, 4.3f, panel), 0, 0, counter == "GameTimer" ? "30" : "");
		}
		// With its renderer disabled, Show leaves it out until a script enables it.
		Text("PenaltyText", null, 6, 3.5f, "-2s").renderer.enabled = false;
		Sound("Sound Effects Correct", new AudioClip("correct"));
		Sound("Sound Effects Incorrect", new AudioClip("incorrect"));
		Sound("Sound Effects Click", new AudioClip("click"));
		GameObject paused = Window("PausedScreen", "Resume", "Restart", "Exit");
		GameObject confirmRestart = Window("ConfirmRestart", "YesRestart", "NoRestart");
		GameObject confirmExit = Window("ConfirmExit", "YesExit", "NoExit");
		// Opens finds the buttons by name, so each window must already hold them; NoRestart and
		// NoExit lead back to the pause window.
		Opens(paused, "Restart", confirmRestart);
		Opens(paused, "Exit", confirmExit);
		Opens(confirmRestart, "NoRestart", paused);
		Opens(confirmExit, "NoExit", paused);
		Set(Button<PauseController>("PauseButton", null, 7, 3.2f), "pauseScreenPrefab", paused, "greyBackground", Shade());
		Music(gameMusic);
	}

	static void GameOver()
	{
		Camera(false);
		Make("GameOverController", null, 0, 0).AddComponent<GameOverController>();
		Text("ScoreText", null, 0, 1, "");
		for (int i = 1; i <= 3; i++) {
			// 2i - 4 places the stars at x -2, 0 and 2, hidden until a script shows them.
			GameObject starObject = Picture("Star_" + i, null, 2 * i - 4, 3, star);
			starObject.renderer.enabled = false;
			starObject.AddComponent<Animation>();
		}
		Sound("Star Sound", new AudioClip("star"));
		Button<GameOverButtonController>("RestartButton", null, -2, -3);
		Button<GameOverButtonController>("MainMenuButton", null, 2, -3);
		Sound("Sound Effects Click", new AudioClip("click"));
	}

	static void HighScore()
	{
		Camera(false);
		Make("HighScoreScript", null, 0, 0).AddComponent<HighScoreScript>();
	}

	/// <summary>
	/// An object at x, y of its parent; under a prefab it belongs to the prefab, else to the scene.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x, float y)
	{
		GameObject go = new GameObject(name);
		// The parent is linked before localPosition is set, so x and y are relative to the parent.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Picture(string name, GameObject parent, float x, float y, Sprite sprite)
	{
		GameObject go = Make(name, parent, x, y);
		go.AddComponent<SpriteRenderer>().sprite = sprite;
		return go;
	}

	static TextMesh Text(string name, GameObject parent, float x, float y, string text)
	{
		GameObject go = Make(name, parent, x, y);
		// The MeshRenderer is what lets Show list the text; without a renderer an object is
		// skipped.
		go.AddComponent<MeshRenderer>();
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		mesh.fontSize = 60;
		return mesh;
	}

	/// <summary>
	/// A button that takes the mouse, showing green, with its script's four button sprites.
	/// </summary>
	static T Button<T>(string name, GameObject parent, float x, float y) where T : MonoBehaviour, new()
	{
		GameObject go = Picture(name, parent, x, y, green);
		// Engine.Mouse sends nothing to an object without an enabled Collider2D, and Press then
		// prints that it takes no click.
		go.AddComponent<Collider2D>();
		return Set(go.AddComponent<T>(), "green", green, "yellow", yellow, "red", red, "grey", grey);
	}

	/// <summary>
	/// Sets the script's public fields whose names start with each given word and whose type fits the
	/// value, as the editor's inspector does.
	/// </summary>
	static T Set<T>(T script, params object[] namesAndValues)
	{
		// typeof(T) is the declared script type; each pair is a name prefix then a value. A null
		// value fits no type and sets nothing, a later matching pair overwrites an earlier one,
		// and an odd count throws once i + 1 runs past the end.
		foreach (FieldInfo field in typeof(T).GetFields()) {
			for (int i = 0; i < namesAndValues.Length; i += 2) {
				if (field.Name.StartsWith((string)namesAndValues[i]) && field.FieldType.IsInstanceOfType(namesAndValues[i + 1])) {
					field.SetValue(script, namesAndValues[i + 1]);
				}
			}
		}
		return script;
	}

	static void Camera(bool shakes)
	{
		GameObject go = Make("Main Camera", null, 0, 0);
		// z = -10 puts objects at z 0 ten units in front: WorldToScreenPoint gives them z 10.
		go.transform.localPosition = new Vector3(0, 0, -10);
		// Camera.main looks up this tag; Press and CheckVisibility both rely on it.
		go.tag = "MainCamera";
		go.AddComponent<Camera>().orthographicSize = 5;
		if (shakes) go.AddComponent<ShakeCameraScript>();
	}

	static AudioSource Sound(string name, AudioClip clip)
	{
		AudioSource source = Make(name, null, 0, 0).AddComponent<AudioSource>();
		// Setting a clip leaves the source stopped, so it plays only once a script calls Play.
		source.clip = clip;
		return source;
	}

	static void Music(AudioClip clip)
	{
		AudioSource source = Sound("Music", clip);
		// Only a looping source stays isPlaying after Play, which is what makes Show report the
		// music.
		source.loop = true;
		source.gameObject.AddComponent<MusicSingleton>();
	}

	static GameObject Shade()
	{
		// A new prefab on each call; at 20 x 12 it covers the whole 16 x 10 view.
		GameObject shade = Engine.Prefab("ShadedScreen");
		shade.AddComponent<SpriteRenderer>().sprite = new Sprite("shade");
		shade.transform.localScale = new Vector3(20, 12, 1);
		return shade;
	}

	/// <summary>
	/// A window prefab holding a row of pause choice buttons, if any.
	/// </summary>
	static GameObject Window(string name, params string[] buttons)
	{
		GameObject window = Engine.Prefab(name);
		window.AddComponent<SpriteRenderer>().sprite = panel;
		// x = 2.5i - 2.5 gives -2.5, 0 and 2.5 for three buttons.
		for (int i = 0; i < buttons.Length; i++) Button<PauseChoiceButtonController>(buttons[i], window, 2.5f * i - 2.5f, 0);
		return window;
	}

	static void Opens(GameObject window, string button, GameObject next)
	{
		window.transform.Find(button).GetComponent<PauseChoiceButtonController>().PrefabToOpen = next;
	}

	/// <summary>
	/// A piece launcher with its seven prefabs: the game piece (the only one that takes the mouse),
	/// the drop zone, the number piece and the four operator pieces.
	/// </summary>
	static T Launcher<T>() where T : MonoBehaviour, new()
	{
		return Set(Make("PieceLauncher", null, 0, 0).AddComponent<T>(),
			"gamePiecePrefab", Piece("GamePiece", "GamePieceTag", true), "dropZonePrefab", Piece("DropZone", "DropZoneTag", false),
			"infoPiecePrefab", Piece("InfoPiece", "InfoTag", true), "infoPieceSumPrefab", Piece("InfoPieceSum", "InfoTag", false),
			"infoPieceSubPrefab", Piece("InfoPieceSub", "InfoTag", false), "infoPieceMultiPrefab", Piece("InfoPieceMulti", "InfoTag", false),
			"infoPieceDiviPrefab", Piece("InfoPieceDivi", "InfoTag", false));
	}

	static GameObject Piece(string name, string tag, bool hasText)
	{
		GameObject prefab = Engine.Prefab(name);
		prefab.tag = tag;
		prefab.AddComponent<SpriteRenderer>().sprite = piece;
		// Half-size pieces: their bounds are 0.5 by 0.5 units around the position.
		prefab.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		prefab.AddComponent<GamePieceController>();
		if (hasText) Text("New Text", prefab, 0, 0, "");
		if (tag == "GamePieceTag") {
			// Only game pieces take the mouse; the drop zone and info pieces get no collider.
			prefab.AddComponent<Collider2D>();
			prefab.transform.Find("New Text").gameObject.AddComponent<TextLayerFix>().offset = 1;
		}
		return prefab;
	}
}
