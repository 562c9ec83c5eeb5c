/*
 * Drives the player scene by scene through Play: Load starts it on a scene, Run feeds it commands
 * such as wait, click, drag, key and focus, and the asserts read the scene name, texts, sprites
 * and the printed log. Every test starts from the fresh launch that Play's constructor builds.
 * Settings and game statics set at the top of a test therefore stand for the player's saved state.
 * Timings are checked with one wait just short of a change and one just past it, so each pair
 * brackets when the change happens.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, through the scenes as the player builds them, then the
/// branches those jobs rest on.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void SplashGoesToTheTutorialOnAFirstLaunchAndToTheMainMenuOnceItIsPlayed()
	{
		Load("SplashScene");
		Assert.True(Advertisement.isReady(null));
		Assert.True(MusicSingleton.Instance.audio.isPlaying);
		// With the tutorial unplayed, the splash is still up at 1.9 s and has moved on by 2.1 s.
		Run("wait 1.9");
		Assert.Equal("SplashScene", Scene);
		Run("wait 0.2");
		Assert.Equal("TutorialScene", Scene);

		// Play cleared the saved settings, so this toggle marks the tutorial as played; the splash
		// then leaves between 0.9 and 1.1 s, for the main menu.
		StaticValues.TogglePlayedTutorial();
		Load("SplashScene");
		Run("wait 0.9");
		Assert.Equal("SplashScene", Scene);
		Run("wait 0.2");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void SplashLogsWhereAdsAreNotSupportedAndKeepsTheMusicOffWhenItIsOff()
	{
		// Load returns what loading printed, so the splash's message is checked straight from its
		// result.
		Advertisement.isSupported = false;
		StaticValues.SetPlayMusic(false);
		Assert.Contains("Platform not supported", Load("SplashScene"));
		Assert.False(MusicSingleton.Instance.audio.isPlaying);
	}

	[Fact]
	public void TutorialSendsAWrongPieceBackAndEndsOnFour()
	{
		Load("TutorialScene");
		// After 2.5 s the info row reads 2, the sum sign piece and 2, since Pieces gives the name
		// of a piece without text; the three choices are 3, 4 and 5.
		Run("wait 2.5");
		Assert.Equal("2 InfoPieceSum(Clone) 2", Pieces("InfoTag"));
		Assert.Equal("3 4 5", Pieces("GamePieceTag"));

		// 3 is a wrong piece, so the scene and the tutorial flag stay; within a second the piece
		// is back at a y of -3, checked to one decimal place.
		Run("drag 3", "wait 1");
		Assert.Equal("TutorialScene", Scene);
		Assert.False(StaticValues.HasPlayedTutorial());
		GameObject three = GameObject.FindGameObjectsWithTag("GamePieceTag")[0];
		Assert.Equal(-3f, three.transform.position.y, 1);

		// Dragging 4 ends the tutorial, sets the flag and goes to the main menu.
		Run("drag 4", "wait 1");
		Assert.Equal("MainMenuScene", Scene);
		Assert.True(StaticValues.HasPlayedTutorial());
	}

	[Fact]
	public void MainMenuButtonsSwitchSettingsOpenThePageAndLockTheRandomGame()
	{
		Load("MainMenuScene");
		// With no main-menu best saved, the score text is empty.
		Assert.Equal("", Text("MainMenuScore"));
		Assert.Equal(0.9f, Find("BG").transform.localScale.x);
		Assert.Equal(1.8f, Find("BG").transform.position.y);

		// Application.OpenURL only prints its address, so the click shows up in the returned
		// output.
		Assert.Contains("[url] http://www.studio.example/page", Run("click ButtonUrl"));
		// The first click turns the setting off, greys the sprite and stops the shared player; a
		// second click plays the menu music again and turns the sprite green.
		Run("click ButtonMusic");
		Assert.False(StaticValues.GetPlayMusic());
		Assert.Equal("grey", Sprite(Find("ButtonMusic")));
		Assert.False(MusicSingleton.Instance.audio.isPlaying);
		Assert.Contains("[sound] Music plays menu music", Run("click ButtonMusic"));
		Assert.Equal("green", Sprite(Find("ButtonMusic")));
		// With sound effects off, a later click prints no click sound.
		Run("click ButtonSpecialEffects");
		Assert.False(StaticValues.GetPlaySoundEffects());
		Assert.Equal("grey", Sprite(Find("ButtonSpecialEffects")));
		Assert.DoesNotContain("Sound Effects Click", Run("click ButtonUrl"));

		// At the starting progress the random game is locked, so the click puts up the shaded
		// screen and the lock; escape then closes the lock without quitting.
		Run("click ButtonRandom");
		Assert.NotNull(Find("ShadedScreen(Clone)"));
		Assert.NotNull(Find("MainMenuLock(Clone)"));
		Run("key escape");
		Assert.Null(Find("MainMenuLock(Clone)"));
		Assert.False(Engine.quit);
		// UnlockButton also takes the overlay down and leaves the menu in place.
		Run("click ButtonRandom", "click UnlockButton");
		Assert.Null(Find("ShadedScreen(Clone)"));
		Assert.Equal("MainMenuScene", Scene);

		Run("click ButtonGoToLevelSelect");
		Assert.Equal("LevelSelectScene", Scene);
		// After the move to level select isMainRandom is false, though Play set it to true.
		Assert.False(GameController.isMainRandom);
	}

	[Fact]
	public void MainMenuFromProgressFiveShowsTheHighScoreAndStartsALevelTwoRandomGame()
	{
		// At progress 5 the random game is open and starts on level 2 as a main-menu game; the
		// saved best shows in the menu text.
		StaticValues.SetCurrentProgress(5);
		StaticValues.SetMainMenuScore(321);
		Load("MainMenuScene");
		Assert.Equal("Current Highscore: 321", Text("MainMenuScore"));
		Run("click ButtonRandom");
		Assert.Equal("GameScene", Scene);
		Assert.Equal(PuzzleContainer.Puzzle.LEVELS.LEVEL_2, GameController.level);
		Assert.Equal(PuzzleContainer.Puzzle.OPERATION.RANDOM, GameController.operation);
		Assert.True(GameController.isMainRandom);
	}

	[Fact]
	public void MainMenuEscapeQuits()
	{
		Load("MainMenuScene");
		// With no overlay open, escape quits, which the Application.Quit code records in
		// Engine.quit.
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelSelectShowsScoresAndStarsAndStartsAnOpenLevel()
	{
		StaticValues.SetCurrentProgress(2);
		StaticValues.SetScore(290, PuzzleContainer.Puzzle.LEVELS.LEVEL_1, PuzzleContainer.Puzzle.OPERATION.SUM);
		StaticValues.SetScore(100, PuzzleContainer.Puzzle.LEVELS.LEVEL_2, PuzzleContainer.Puzzle.OPERATION.DIVISION);
		Load("LevelSelectScene");
		Run("wait 0.1");
		// The total is the two saved scores, 290 + 100 = 390.
		Assert.Equal("Total Score: 390", Text("TotalScoreText"));
		Transform sum = Find("Level1").transform.Find("ButtonSum");
		// 290 on a level 1 round earns three stars, matching the thresholds in RuleTests; the
		// score text stays hidden while stars are shown.
		Assert.Equal("stars 3", Sprite(sum.Find("StarProgress").gameObject));
		Assert.Equal("290", sum.Find("ScoreText").GetComponent<TextMesh>().text);
		Assert.False(sum.Find("ScoreText").renderer.enabled);

		// The first toggle shows the scores instead of the stars and changes its label to offer
		// the stars; a second click puts the label back.
		Run("click ToggleStarDisplay", "wait 0.1");
		Assert.Equal("Show Stars", Text("DisplayToggleText"));
		Assert.True(sum.Find("ScoreText").renderer.enabled);
		Assert.False(sum.Find("StarProgress").renderer.enabled);
		Run("click ToggleStarDisplay");
		Assert.Equal("Show Score", Text("DisplayToggleText"));

		// Clicks take a parent/child path because every level has a button of the same name.
		Run("click Level1/ButtonRandom");
		Assert.Equal("GameScene", Scene);
		Assert.Equal(PuzzleContainer.Puzzle.LEVELS.LEVEL_1, GameController.level);
		Assert.Equal(PuzzleContainer.Puzzle.OPERATION.RANDOM, GameController.operation);
	}

	[Fact]
	public void LevelSelectOpensButtonsByProgress()
	{
		StaticValues.SetCurrentProgress(5);
		Load("LevelSelectScene");
		Run("wait 0.1");
		string open = "";
		// An open button shows the green sprite. The expected string follows the order
		// FindGameObjectsWithTag returns: at progress 5, every level 1 and level 2 button is open,
		// and every level 3 button but the random one.
		foreach (GameObject button in GameObject.FindGameObjectsWithTag("LevelSelectTag")) {
			if (Sprite(button) == "green") open += button.transform.parent.name + "/" + button.name + " ";
		}
		Assert.Equal("Level1/ButtonSum Level1/ButtonSubtraction Level1/ButtonMultiplication Level1/ButtonDivision Level1/ButtonRandom "
			+ "Level2/ButtonSum Level2/ButtonSubtraction Level2/ButtonMultiplication Level2/ButtonDivision Level2/ButtonRandom "
			+ "Level3/ButtonSum Level3/ButtonSubtraction Level3/ButtonMultiplication Level3/ButtonDivision ", open);
	}

	[Fact]
	public void LevelSelectLockedButtonWarnsUntilContinueOrEscapeAndBackGoesToTheMainMenu()
	{
		Load("LevelSelectScene");
		// At the starting progress level 2 is locked, so the click puts the warning over the
		// shaded screen. While the warning is up, a click on another button only prints that it
		// takes no click.
		Run("click Level2/ButtonSum");
		Assert.NotNull(Find("ComputerSaysNo(Clone)"));
		Assert.NotNull(Find("ShadedScreen(Clone)"));
		Assert.Contains("takes no click", Run("click Level1/ButtonSum"));
		Run("click ContinueButton");
		Assert.Null(Find("ComputerSaysNo(Clone)"));

		// Escape closes the warning just as Continue does and keeps the scene; afterwards the
		// level 1 button's collider is enabled again.
		Run("click Level3/ButtonSum", "key escape");
		Assert.Null(Find("ComputerSaysNo(Clone)"));
		Assert.Equal("LevelSelectScene", Scene);
		Assert.True(Find("Level1").transform.Find("ButtonSum").GetComponent<Collider2D>().enabled);

		// Escape with nothing open goes back to the main menu, as the back button does.
		Run("key escape");
		Assert.Equal("MainMenuScene", Scene);
		Load("LevelSelectScene");
		Run("click BackButton");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void GameRoundScoresTheTimeLeftPenalizesWrongPiecesAndEndsInGameOver()
	{
		// Play starts a main-menu random game; these two lines make it a level 1 sum round of 10
		// puzzles.
		GameController.isMainRandom = false;
		GameController.operation = PuzzleContainer.Puzzle.OPERATION.SUM;
		Load("GameScene");
		// The timer reads 30 at 1.2 s and 29 at 2.4 s.
		Run("wait 1.2");
		Assert.Equal("30", Text("GameTimer"));
		Run("wait 1.2");
		Assert.Equal("29", Text("GameTimer"));
		Assert.Equal("1/10", Text("GameCurrentPuzzle"));

		// Each wrong piece costs more than the last: the first takes 2 s (29 to 27), the second 4
		// s (27 to 23). The penalty text shows the latest amount and is hidden a second later.
		Assert.Contains("[sound] Sound Effects Incorrect plays incorrect", Run("drag " + WrongAnswer()));
		Assert.Equal("27", Text("GameTimer"));
		Assert.Equal("-2s", Text("PenaltyText"));
		Assert.True(Find("PenaltyText").renderer.enabled);
		Run("drag " + WrongAnswer());
		Assert.Equal("23", Text("GameTimer"));
		Assert.Equal("-4s", Text("PenaltyText"));
		Run("wait 1");
		Assert.Equal("22", Text("GameTimer"));
		Assert.False(Find("PenaltyText").renderer.enabled);
		// The wrong piece has gone back to a y of -3.
		Assert.Equal(-3f, GameObject.FindGameObjectsWithTag("GamePieceTag")[0].transform.position.y, 1);

		// The right piece scores the 22 s left on the timer and moves the round to puzzle 2. Two
		// seconds later the penalty text reads -2s again and three new pieces are out.
		Assert.Contains("[sound] Sound Effects Correct plays correct", Run("drag " + Answer()));
		Assert.Equal("22", Text("GameScore"));
		Assert.Equal("2/10", Text("GameCurrentPuzzle"));
		Run("wait 2");
		Assert.Equal("-2s", Text("PenaltyText"));
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("GamePieceTag").Length);

		// Eight more puzzles, each solved at once and then given 2 s, bring the count to 10/10
		// with the last puzzle still open.
		for (int i = 2; i < 10; i++) Run("drag " + Answer(), "wait 2");
		Assert.Equal("10/10", Text("GameCurrentPuzzle"));
		// After 22 s more the timer is still white. The loop steps one 0.02 s frame at a time, at
		// most 300 frames, until the timer reads 5, and one more frame turns it red.
		Run("wait 22");
		Assert.Equal(Color.white, Find("GameTimer").transform.Find("New Text").renderer.material.color);
		for (int frames = 0; Text("GameTimer") != "5" && frames < 300; frames++) Run("wait 0.02");
		Run("wait 0.02");
		Assert.Equal(Color.red, Find("GameTimer").transform.Find("New Text").renderer.material.color);
		// 5.2 s more runs the timer out; a second later the game over scene shows the same total
		// that GameController.gameScore carried over.
		Run("wait 5.2");
		Assert.Equal("Time is over!!!", Text("GameTimer"));
		int total = int.Parse(Text("GameScore"));
		Run("wait 1");
		Assert.Equal("GameOverScene", Scene);
		Assert.Equal(total, GameController.gameScore);
		Assert.Equal("" + total, Text("ScoreText"));
	}

	[Fact]
	public void GameRoundMovesOnWhenTheTimeRunsOut()
	{
		// A puzzle in the default random round of 20, left alone, runs out after 30 s. The round
		// then moves to puzzle 2 with no score, and the timer is back at 30 in white.
		Load("GameScene");
		Run("wait 31.5");
		Assert.Equal("2/20", Text("GameCurrentPuzzle"));
		Assert.Equal("0", Text("GameScore"));
		Assert.Equal("30", Text("GameTimer"));
		Assert.Equal(Color.white, Find("GameTimer").transform.Find("New Text").renderer.material.color);
	}

	[Fact]
	public void PauseStopsTheTimerAndItsChoicesResumeRestartOrExit()
	{
		GameController.isMainRandom = false;
		Load("GameScene");
		// With timeScale at 0 the timer holds at 28 through the 3 s wait; after Resume, one second
		// takes it to 27.
		Run("wait 3", "click PauseButton", "wait 3");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Find("PausedScreen(Clone)"));
		Assert.NotNull(Find("ShadedScreen(Clone)"));
		Assert.Equal("28", Text("GameTimer"));
		Run("click Resume", "wait 1");
		Assert.Null(Find("PausedScreen(Clone)"));
		Assert.Equal("27", Text("GameTimer"));

		// Escape opens the pause screen, and a second escape swaps it for the exit confirmation.
		Run("key escape");
		Assert.NotNull(Find("PausedScreen(Clone)"));
		Run("key escape");
		Assert.Null(Find("PausedScreen(Clone)"));
		Assert.NotNull(Find("ConfirmExit(Clone)"));
		// These clicks walk between the pause screen and the two confirmations: Restart removes
		// the pause screen, and after NoRestart and NoExit, Exit still opens its confirmation.
		Run("click NoExit", "click Restart");
		Assert.Null(Find("PausedScreen(Clone)"));
		Run("click NoRestart", "click Exit", "click NoExit", "click Exit");
		Assert.NotNull(Find("ConfirmExit(Clone)"));
		// Confirming exit takes a game that is not a main-menu game to level select.
		Run("click YesExit");
		Assert.Equal("LevelSelectScene", Scene);
	}

	[Fact]
	public void PauseOnLostFocusRestartsTheRoundAndItsMusicOrExitsAMainMenuGameToTheMainMenu()
	{
		Load("GameScene");
		// Losing focus pauses just as the button does, with exactly one pause screen.
		Run("wait 2", "focus false");
		Assert.Equal(0f, Time.timeScale);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "PausedScreen(Clone)");
		// A confirmed restart reloads GameScene, printing its scene line, and restarts the game
		// music; time runs again from puzzle 1 of 20.
		string restart = Run("click Restart", "click YesRestart", "wait 0.1");
		Assert.Contains("[sound] Music plays game music", restart);
		Assert.Contains("[scene] GameScene", restart);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("1/20", Text("GameCurrentPuzzle"));

		// A main-menu game exits to the main menu rather than to level select.
		Run("click PauseButton", "click Exit", "click YesExit");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void GameOverShowsStarsInTurnSavesTheBestRaisesProgressAndShowsAnAdOnce()
	{
		Load("SplashScene");
		// A score of 270 on each other level 1 operation gives each of them a star, so a starred
		// sum completes the level.
		foreach (PuzzleContainer.Puzzle.OPERATION operation in new[] { PuzzleContainer.Puzzle.OPERATION.SUBTRACTION, PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION, PuzzleContainer.Puzzle.OPERATION.DIVISION }) {
			StaticValues.SetScore(270, PuzzleContainer.Puzzle.LEVELS.LEVEL_1, operation);
		}
		GameController.isMainRandom = false;
		GameController.operation = PuzzleContainer.Puzzle.OPERATION.SUM;
		// 286 lies between the 285 and 288 marks, which gives two stars: star 1 shows at 0.2 s,
		// star 2 with its animation by 1.4 s, and star 3 never.
		GameController.gameScore = 286;
		Load("GameOverScene");
		Run("wait 0.2");
		Assert.Equal("286", Text("ScoreText"));
		Assert.True(Find("Star_1").renderer.enabled);
		Assert.False(Find("Star_2").renderer.enabled);
		string stars = Run("wait 1.2");
		Assert.True(Find("Star_2").renderer.enabled);
		Assert.False(Find("Star_3").renderer.enabled);
		Assert.Contains("[animation] Star_2", stars);
		Assert.Equal(2, stars.Split("[sound] Star Sound").Length - 1);
		// The next 3 s print the ad exactly once.
		Assert.Equal(1, Run("wait 3").Split("[ad] shown").Length - 1);
		// The best score is saved, and with all four operations starred, progress rises from 1 to
		// 2.
		Assert.Equal(286, StaticValues.GetScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_1, PuzzleContainer.Puzzle.OPERATION.SUM));
		Assert.Equal(2, StaticValues.GetCurrentProgress());

		// MainMenuButton leads to level select here, and on a fresh game over RestartButton leads
		// to the game.
		Run("click MainMenuButton");
		Assert.Equal("LevelSelectScene", Scene);
		Load("GameOverScene");
		Run("click RestartButton");
		Assert.Equal("GameScene", Scene);
	}

	[Fact]
	public void GameOverKeepsAnEarlierBestAndGivesAMainMenuGamesBestToTheMainMenu()
	{
		GameController.operation = PuzzleContainer.Puzzle.OPERATION.SUM;
		GameController.isMainRandom = false;
		// A lower score of 200 leaves the saved 290 in place.
		StaticValues.SetScore(290, PuzzleContainer.Puzzle.LEVELS.LEVEL_1, PuzzleContainer.Puzzle.OPERATION.SUM);
		GameController.gameScore = 200;
		Load("GameOverScene");
		Run("wait 0.1");
		Assert.Equal(290, StaticValues.GetScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_1, PuzzleContainer.Puzzle.OPERATION.SUM));
		Run("key escape");
		Assert.Equal("LevelSelectScene", Scene);

		// A main-menu game's 400 goes to the main-menu best and not to the level 2 random score;
		// escape then returns to the main menu.
		GameController.isMainRandom = true;
		GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_2;
		GameController.operation = PuzzleContainer.Puzzle.OPERATION.RANDOM;
		GameController.gameScore = 400;
		Load("GameOverScene");
		Run("wait 0.1");
		Assert.Equal(400, StaticValues.GetMainMenuScore());
		Assert.Equal(0, StaticValues.GetScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_2, PuzzleContainer.Puzzle.OPERATION.RANDOM));
		Run("key escape");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void MusicKeepsOnePlayerAcrossScenesAndSwitchesOnlyADifferentClip()
	{
		Load("MainMenuScene");
		MusicSingleton player = MusicSingleton.Instance;
		// Going to level select and back prints no music line, and the same player stays the
		// instance.
		Assert.DoesNotContain("Music plays", Run("click ButtonGoToLevelSelect", "click BackButton"));
		Assert.Same(player, MusicSingleton.Instance);
		// The game scene switches the clip to game music, and exactly one object named Music is
		// playing.
		Assert.Contains("[sound] Music plays game music", Run("click ButtonGoToLevelSelect", "click Level1/ButtonSum", "wait 0.1"));
		Assert.Equal("game music", player.audio.clip.name);
		Assert.Single(Engine.Objects(), go => go.name == "Music" && go.audio.isPlaying);

		// With music off, the menu clip is set back but not played, and RestartMusic keeps it
		// silent.
		StaticValues.SetPlayMusic(false);
		Load("MainMenuScene");
		Run("wait 0.1");
		Assert.Equal("menu music", player.audio.clip.name);
		Assert.Single(Engine.Objects(), go => go.name == "Music");
		player.RestartMusic();
		Assert.False(player.audio.isPlaying);
	}

	[Fact]
	public void HighScoreSceneEscapeReturnsToTheMainMenu()
	{
		Load("HighScoreScene");
		Run("key escape");
		Assert.Equal("MainMenuScene", Scene);
	}
}
