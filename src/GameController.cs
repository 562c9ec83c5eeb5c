/*
 * Runs one game scene: builds a GameContainer.Game from the statically chosen level and operation,
 * launches each puzzle through the piece launcher, counts a 30-second timer down once the launch
 * finishes, and scores each puzzle with the seconds left. Wrong pieces cost time and show a
 * floating penalty label. When time runs out or NextPuzzle is called, the next puzzle follows;
 * after the last one the total goes into gameScore and the game-over scene is loaded. The static
 * fields carry settings in from earlier scenes and carry the score out to the next.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	private const string TIMER_OBJ = "GameTimer";
	private const string SCORE_OBJ = "GameScore";
	private const string CURRENT_PUZZLE_OBJ = "GameCurrentPuzzle";
	private const string SFX_CORRECT = "Sound Effects Correct";
	private const string SFX_INCORRECT = "Sound Effects Incorrect";
	private const string PENALTY_TEXT = "PenaltyText";
	private const float MAX_TIME = 30;
	
	private static Color TIME_ENDING = Color.red;
	private static Color TIME_NORMAL = Color.white;
	
	/// <summary>
	/// Static, so these outlive scene loads: they are set before this scene starts and read again
	/// by the game-over scene to pick the score, the stars and where to return.
	/// </summary>
	public static bool isMainRandom = true;
	public static PuzzleContainer.Puzzle.LEVELS level = PuzzleContainer.Puzzle.LEVELS.LEVEL_1;
	public static PuzzleContainer.Puzzle.OPERATION operation = PuzzleContainer.Puzzle.OPERATION.RANDOM;
	public PieceLauncherController pieceLauncherController;
	/// <summary>
	/// Written in GoToGameOver so the game-over scene can show it after this object is gone.
	/// </summary>
	public static int gameScore = 0;
	public static bool isQuiting = false;
	
	GameContainer.Game game;
	PuzzleContainer.Puzzle currentPuzzle;
	float remainingTime = MAX_TIME;
	/// <summary>
	/// False while a puzzle is being launched, so timer ticks and penalties cost no time until
	/// StartCountingDown runs.
	/// </summary>
	bool doCountdown = false;
	bool penalize = false;
	
	GameObject timerObj;
	GameObject scoreObj;
	GameObject currentPuzzleObj;
	
	TextMesh timerText;
	TextMesh scoreText;
	TextMesh currentPuzzleText;
	AudioSource audioSourceCorrect;
	AudioSource audioSourceIncorrect;
	
	Vector3 startPenaltyPosition;
	Vector3 endPenaltyPosition;
	Color startPenaltyColor;
	int errorTimes = 0;
	
	void Start () {
		//Quit game from Game Pause Menu
		if (isQuiting && !Application.isLoadingLevel) {
			// The rest of Start still runs in this frame, since nothing returns here after the
			// scene load is requested.
			isQuiting = false;
			Application.LoadLevel("LevelSelectScene");
		}
		
		//Start decreasing time counter
		InvokeRepeating("DecreaseTimeRemaining", 1, 1);
		
		//Get GameObjects
		timerObj = GameObject.Find(TIMER_OBJ);
		// Each UI object needs a child named New Text that holds the TextMesh; if that child is
		// missing, this line throws.
		timerText = timerObj.transform.Find("New Text").GetComponent<TextMesh>();
		
		scoreObj = GameObject.Find(SCORE_OBJ);
		scoreText = scoreObj.transform.Find("New Text").GetComponent<TextMesh>();
		
		currentPuzzleObj = GameObject.Find(CURRENT_PUZZLE_OBJ);
		currentPuzzleText = currentPuzzleObj.transform.Find("New Text").GetComponent<TextMesh>();
		
		audioSourceCorrect = GameObject.Find(SFX_CORRECT).audio;
		audioSourceIncorrect = GameObject.Find(SFX_INCORRECT).audio;


		//Set GameObjects position
		SetObjPosition();

		//Generate Game
		if ((game = new GameContainer.Game(level, operation)) == null) {
			game = new GameContainer.Game(level, PuzzleContainer.Puzzle.OPERATION.RANDOM);
		}
		// If any generator produced a null puzzle, the round is rebuilt as a RANDOM mix at the
		// same level.
		if (!game.validatePuzzles()) {
			game = new GameContainer.Game(level, PuzzleContainer.Puzzle.OPERATION.RANDOM);
		}
		
		//Read first puzzle
		currentPuzzle = game.getNextPuzzle(-1);
		//Launch the first puzzle
		float launchTime = pieceLauncherController.LaunchPuzzle(currentPuzzle);
		// The timer starts only after the launcher reports how long the launch takes.
		Invoke("StartCountingDown", launchTime);

		//Update Score and Puzzle UI
		scoreText.text = "" + game.getTotalScore();
		// Shows 1/20 once the first puzzle of a 20-puzzle round has been taken.
		currentPuzzleText.text = "" + game.getCurrentPuzzleNumber() + "/" + game.getPuzzleCount();
	}
	
	void Update () {
		//Update Timer text color
		if (remainingTime <= 5) {
			// The timer turns red at 5 seconds or less.
			timerText.renderer.material.color = TIME_ENDING;
		}
		else {
			timerText.renderer.material.color = TIME_NORMAL;
		}
		
		
		//If Time is over, go to next Puzzle and reset all modified values
		//After the last puzzle no timer is reset, so this must not run again while GameOver waits
		if (remainingTime <= 0 && currentPuzzle != null) {
			timerText.text = "Time is over!!!";
			doCountdown = false;
			// The timed-out puzzle is recorded with a score of (int)remainingTime, which here is 0
			// or below.
			NextPuzzle();
		}
	}
	
	void FixedUpdate() {
		if (penalize) {
			MovePenaltyText();
		}
	}
	
	void SetObjPosition() {
		// Half the visible width in world units: orthographicSize 5 and aspect 1.5 give 7.5, so
		// the timer's centre lands at 7.5 minus half its width minus 0.2, which keeps it 0.2
		// inside the right edge; the score mirrors it on the left. Both keep the puzzle counter's
		// y and z.
		float halfWidth = Camera.main.orthographicSize * Camera.main.aspect;

	    Vector3 position = currentPuzzleObj.transform.position;
	    position.x = halfWidth - (timerObj.renderer.bounds.size.x / 2) - 0.2f;
	    timerObj.transform.position = position;

	    position.x = -halfWidth + (scoreObj.renderer.bounds.size.x / 2) + 0.2f;
		scoreObj.transform.position = position;
	}

	
	void ResetTimer() {
		doCountdown = false;
		remainingTime = MAX_TIME;
		timerText.text = "" + remainingTime;
	}
	
	void Penalize() {
		// The first wrong piece of a puzzle costs 2 seconds; every later one costs 4 and switches
		// the label to -4s until ResetPenaltyValues sets it back to -2s for the next puzzle. Each
		// decrement is skipped while doCountdown is false.
		++errorTimes;
		GameObject penalizeTextObj = GameObject.Find(PENALTY_TEXT);
		penalizeTextObj.renderer.enabled = true;
		
		
		if (errorTimes > 1)
		{
			penalizeTextObj.GetComponent<TextMesh>().text = "-4s";
			DecreaseTimeRemaining();
			DecreaseTimeRemaining();
		}
		DecreaseTimeRemaining();
		DecreaseTimeRemaining();
		
		// The start position and color are saved so MovePenaltyText can put the text back when its
		// float ends. While the text still floats, the ones saved before it moved are kept.
		if (!penalize) {
			startPenaltyPosition = penalizeTextObj.transform.position;
			startPenaltyColor = penalizeTextObj.renderer.material.color;
		}
		// The label floats up 0.5 units from its saved start.
		endPenaltyPosition = startPenaltyPosition;
		endPenaltyPosition.y = endPenaltyPosition.y + 0.5f;
		penalize = true;
	}
	
	void MovePenaltyText() {
		GameObject penalizeTextObj = GameObject.Find(PENALTY_TEXT);
		// Each step moves a fraction of the remaining distance, so the label slows as it nears the
		// target; within 0.1 units it is hidden and put back at its start position and color.
		if (Vector3.Distance(endPenaltyPosition, penalizeTextObj.transform.position) > 0.1)
		{
			penalizeTextObj.transform.position = Vector3.Lerp(penalizeTextObj.transform.position, endPenaltyPosition, Time.deltaTime * 5.0f);
			Color tmp = penalizeTextObj.renderer.material.color;
			tmp.a = Mathf.Lerp(tmp.a, 0f, Time.deltaTime);
			penalizeTextObj.renderer.material.color = tmp;
		}
		else {
			penalize = false;
			penalizeTextObj.renderer.enabled = false;
			penalizeTextObj.transform.position = startPenaltyPosition;
			penalizeTextObj.renderer.material.color = startPenaltyColor;
		}
	}
	
	void DecreaseTimeRemaining() {
		if (doCountdown) {
			// Steps are whole seconds starting from 30, so remainingTime always holds a whole
			// number.
			--remainingTime;
			timerText.text = "" + remainingTime;
		}
	}
	
	void ResetPenaltyValues() {
		GameObject.Find(PENALTY_TEXT).GetComponent<TextMesh>().text = "-2s";
		errorTimes = 0;
	}
	
	void StartCountingDown() {
		doCountdown = true;
	}
	
	void GoToGameOver() {
		gameScore = game.getTotalScore();
		if (!Application.isLoadingLevel) {
			Application.LoadLevel("GameOverScene");
		}
	}
	
	public void NextPuzzle() {
		//Destroys previous puzzle pieces
		pieceLauncherController.ClearPieces();
		
		//Get Next Puzzle
		currentPuzzle = game.getNextPuzzle((int) remainingTime);
		// The seconds left on the finished puzzle become its score, so answering with 18 left adds
		// 18; a null puzzle means the round is over.
		if (currentPuzzle != null) {
			ResetPenaltyValues();
			
			//Update Score and Puzzle number on the UI
			scoreText.text = "" + game.getTotalScore();
			currentPuzzleText.text = "" + game.getCurrentPuzzleNumber() + "/" + game.getPuzzleCount();
			
			//Reset Timer
			ResetTimer();
			
			//Launch the new puzzle
			float launchTime = pieceLauncherController.LaunchPuzzle(currentPuzzle);
			Invoke("StartCountingDown", launchTime);
		}
		else {
			// After the last puzzle the timer is not reset, and GoToGameOver runs half a second
			// later.
			Invoke("GoToGameOver", 0.5f);
		}
	}
	
	/// <summary>
	/// A match only plays the success sound and returns true; moving on to the next puzzle is left
	/// to the caller through NextPuzzle. A mismatch plays the error sound, shakes the camera and
	/// applies the time penalty.
	/// </summary>
	public bool ValidateCorrectPiece(string pieceString) {
		if (currentPuzzle.GetAnswer().CompareTo(pieceString) == 0)
		{
			//Play Success audio
			if (StaticValues.GetPlaySoundEffects()){
				audioSourceCorrect.Play();
			}
			return true;
		}
		
		//Play Error audio
		if (StaticValues.GetPlaySoundEffects()){
				audioSourceIncorrect.Play();
		}
		
		//Shake camera and penalize
		ShakeCameraScript.ShakeIt();
		Penalize();

		return false;
	}
}
