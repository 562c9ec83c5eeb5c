using UnityEngine;

public class StaticValues : MonoBehaviour {
	
	public const string SCENE_TUTORIAL = "TutorialScene";
	public const string SCENE_MAIN_MENU = "MainMenuScene";
	public const string SCENE_LEVEL_SELECT = "LevelSelectScene";
	public const string SCENE_GAME = "GameScene";
	public const string SCENE_GAME_OVER = "GameOverScene";

	private const string TUTORIAL_STRING = "TUTORIAL";
	private const string CURRENT_PROGRESS_STRING = "CURRENT_PROGRESS";
	private const string SCORE_STRING = "_SCORE";

	// Score thresholds that earn the players 1, 2 or 3 stars.
	private const int ONE_STAR_10_GAMES_SCORE = 265;
	/// <summary>
	/// Each tier must be at least the one below it, since StarsEarned adds one star per threshold
	/// reached.
	/// </summary>
	private const int TWO_STARS_10_GAMES_SCORE = 285;
	private const int THREE_STARS_10_GAMES_SCORE = 288;
	private const int ONE_STAR_15_GAMES_SCORE = 398;
	private const int TWO_STARS_15_GAMES_SCORE = 428;
	private const int THREE_STARS_15_GAMES_SCORE = 432;
	private const int ONE_STAR_SCORE = 530;
	private const int TWO_STARS_SCORE = 570;
	private const int THREE_STARS_SCORE = 576;
	
	private const string MUSIC_TOGGLE_STRING = "MUSIC_TOGGLE";
	private const string SOUND_EFFECTS_TOGGLE_STRING = "SOUND_EFFECTS_TOGGLE";
	private const string MAIN_MENU_SCORE = "MAIN_MENU_SCORE";

	public static bool HasPlayedTutorial (){
		int hasPlayedTutorial = PlayerPrefs.GetInt (TUTORIAL_STRING,0);
		if (hasPlayedTutorial == 0) {
			return false;
		}
		return true;
	}
	
	public static void TogglePlayedTutorial (){
		PlayerPrefs.SetInt (TUTORIAL_STRING,1);
	}
	
	// This resets the tutorial flag.
	public static void ResetTutorial (){
		PlayerPrefs.SetInt (TUTORIAL_STRING,0);
	}
	
	// This function returns the amount of stars earned by the user in a game. 
	public static int StarsEarned(int score, PuzzleContainer.Puzzle.LEVELS level, PuzzleContainer.Puzzle.OPERATION operation){
		// Get the target values for the specific game.
		int oneStarScore = ONE_STAR_SCORE;
		int twoStarScore = TWO_STARS_SCORE;
		int threeStarScore = THREE_STARS_SCORE;
		if(level == PuzzleContainer.Puzzle.LEVELS.LEVEL_1 && operation != PuzzleContainer.Puzzle.OPERATION.RANDOM){ 
			oneStarScore = ONE_STAR_10_GAMES_SCORE;
			twoStarScore = TWO_STARS_10_GAMES_SCORE;
			threeStarScore = THREE_STARS_10_GAMES_SCORE;
		}
		// LEVEL_1 and LEVEL_2 cannot both match, so the order of these two checks does not matter.
		if(level == PuzzleContainer.Puzzle.LEVELS.LEVEL_2 && operation != PuzzleContainer.Puzzle.OPERATION.RANDOM){ 
			oneStarScore = ONE_STAR_15_GAMES_SCORE;
			twoStarScore = TWO_STARS_15_GAMES_SCORE;
			threeStarScore = THREE_STARS_15_GAMES_SCORE;
		}
		
		//Calculate the stars earned
		int starsEarned = 0;
		// Example: 286 on a LEVEL_1 SUM game reaches 265 and 285 but not 288, so it earns 2 stars.
		if(score >= oneStarScore){
			starsEarned ++;
		}
		if(score >= twoStarScore){
			starsEarned ++;
		}
		if(score >= threeStarScore){
			starsEarned ++;
		}
		return starsEarned;
	}

	// This returns the accumulated score.
	public static int GetTotalScore(){
		int total = 0;
		total += GetLevelTotalScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_1);
		total += GetLevelTotalScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_2);
		total += GetLevelTotalScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_3);
		total += GetLevelTotalScore(PuzzleContainer.Puzzle.LEVELS.LEVEL_4);
		return total;
	}
	
	// This returns the accumulated score for a level.
	public static int GetLevelTotalScore(PuzzleContainer.Puzzle.LEVELS level){
		// A missing key counts as 0, so unplayed operations add nothing.
		int total = 0;
		total += GetScore(level, PuzzleContainer.Puzzle.OPERATION.SUM);
		total += GetScore(level, PuzzleContainer.Puzzle.OPERATION.SUBTRACTION);
		total += GetScore(level, PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION);
		total += GetScore(level, PuzzleContainer.Puzzle.OPERATION.DIVISION);
		total += GetScore(level, PuzzleContainer.Puzzle.OPERATION.RANDOM);
		return total;
	}

	// This gets the prefs for "PlayMusic"
	public static bool GetPlayMusic(){
		// With no key stored, music and sound effects default to on; any stored value other than 1
		// reads as off.
		int playMusic = PlayerPrefs.GetInt (MUSIC_TOGGLE_STRING, 1);
		if (playMusic == 1){
			return true;
		}
		return false;
	}

	// This gets the prefs for "PlaySoundEffects"
	public static bool GetPlaySoundEffects(){
		int playSoundEffects = PlayerPrefs.GetInt (SOUND_EFFECTS_TOGGLE_STRING, 1);
		if (playSoundEffects == 1){
			return true;
		}
		return false;
	}

	// This sets the prefs for "PlayMusic"
	public static void SetPlayMusic(bool play){
		int set = 0;
		if(play){
			set = 1;
		}
		PlayerPrefs.SetInt (MUSIC_TOGGLE_STRING, set);
	}

	// This sets the prefs for "PlaySoundEffects"
	public static void SetPlaySoundEffects(bool play){
		int set = 0;
		if(play){
			set = 1;
		}
		PlayerPrefs.SetInt (SOUND_EFFECTS_TOGGLE_STRING, set);
	}

	// This toggles the prefs for "PlayMusic" and returns the new value.
	public static bool ToggleMusic(){
		bool set = !GetPlayMusic();
		SetPlayMusic (set);
		return set;
	}

	// This toggles the prefs for "PlaySoundEffects" and returns the new value.
	public static bool ToggleSoundEffects(){
		bool set = !GetPlaySoundEffects ();
		SetPlaySoundEffects (set);
		return set;
	}

	// This sets the main menu score prefs so it can be sent scene to scene
	public static void SetMainMenuScore(int score) {
		PlayerPrefs.SetInt (MAIN_MENU_SCORE, score);
	}

	// This gets the main menu score prefs so it can be sent scene to scene
	public static int GetMainMenuScore() {
		return PlayerPrefs.GetInt (MAIN_MENU_SCORE, 0);
	}


	// This gets the high score (for a level and a specific operation)
	public static int GetScore (PuzzleContainer.Puzzle.LEVELS level, PuzzleContainer.Puzzle.OPERATION operation){

		// The key comes from the enum names, e.g. "LEVEL_1_SUM_SCORE"; renaming an enum member
		// orphans scores already saved.
		string key = level + "_" + operation + SCORE_STRING;
		return PlayerPrefs.GetInt (key,0);

	}

	// This sets the high score (for a level and a specific operation)
	public static void SetScore (int score, PuzzleContainer.Puzzle.LEVELS level, PuzzleContainer.Puzzle.OPERATION operation) {
		
		string key = level + "_" + operation + SCORE_STRING;
		// The stored value is overwritten without comparing it to the existing score.
		PlayerPrefs.SetInt (key, score);
		
	}


	// This gets the current progress prefs (what level the user is stuck to)
	public static int GetCurrentProgress () {
		// They start in level 1
		return PlayerPrefs.GetInt (CURRENT_PROGRESS_STRING, 1);
	}


	// This upgrades the current progress prefs (what level the user should be stuck to)
	public static void SetCurrentProgress (int progress) {
		
		PlayerPrefs.SetInt (CURRENT_PROGRESS_STRING, progress);
		
	}
	
	// This upgrades the current progress prefs
	public static void UpgradeCurrentProgress (PuzzleContainer.Puzzle.LEVELS level, PuzzleContainer.Puzzle.OPERATION operation) {
		
		// Progress runs 1 to 9: an odd value needs one star in all four operations of the level;
		// the following even value needs a played RANDOM game of that level.
		int currentProgress = GetCurrentProgress ();
		bool isMilestone = false;
		switch (level) {
		case PuzzleContainer.Puzzle.LEVELS.LEVEL_1:
			// Checked before the even-value test, so one call advances progress by at most one
			// step.
			if (currentProgress == 1 && HasOneStarInEachOperation(level)) {
				isMilestone = true;
			}
			if (currentProgress == 2 && operation == PuzzleContainer.Puzzle.OPERATION.RANDOM) {
				isMilestone = true;
			}
			break;

		case PuzzleContainer.Puzzle.LEVELS.LEVEL_2:
			if (currentProgress == 3 && HasOneStarInEachOperation(level)) {
				isMilestone = true;
			}
			if (currentProgress == 4 && operation == PuzzleContainer.Puzzle.OPERATION.RANDOM) {
				isMilestone = true;
			}
			break;
		case PuzzleContainer.Puzzle.LEVELS.LEVEL_3:
			if (currentProgress == 5 && HasOneStarInEachOperation(level)){
				isMilestone = true;
			}
			if (currentProgress == 6 && operation == PuzzleContainer.Puzzle.OPERATION.RANDOM) {
				isMilestone = true;
			}
			break;
		case PuzzleContainer.Puzzle.LEVELS.LEVEL_4:
			if (currentProgress == 7 && HasOneStarInEachOperation(level)) {
				isMilestone = true;
			}
			if (currentProgress == 8 && operation == PuzzleContainer.Puzzle.OPERATION.RANDOM) {
				isMilestone = true;
			}
			break;
		}
		// Only an exact match with the expected progress value advances it; replaying earlier
		// levels never changes it.
		if (isMilestone) {
			int newProgress = currentProgress + 1;
			SetCurrentProgress(newProgress);
		}
		
	}

	// This checks if the user has at least one star in each of the four operations
	private static bool HasOneStarInEachOperation(PuzzleContainer.Puzzle.LEVELS level){
		// Short-circuits on the first operation below one star; RANDOM is not checked here.
		if (StarsEarned (GetScore(level, PuzzleContainer.Puzzle.OPERATION.SUM), level, PuzzleContainer.Puzzle.OPERATION.SUM) < 1) {
			return false;
		}
		if (StarsEarned (GetScore(level, PuzzleContainer.Puzzle.OPERATION.SUBTRACTION), level, PuzzleContainer.Puzzle.OPERATION.SUBTRACTION) < 1) {
			return false;
		}
		if (StarsEarned (GetScore(level, PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION), level, PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION) < 1) {
			return false;
		}
		if (StarsEarned (GetScore(level, PuzzleContainer.Puzzle.OPERATION.DIVISION), level, PuzzleContainer.Puzzle.OPERATION.DIVISION) < 1) {
			return false;
		}
		return true;
	}


	public static int Probability(int[] weights)
	{
		// Each weight should be non-negative; with a total of 0, Random.Range(1, 1) returns 1 and
		// no index is reached, so 0 is returned.
		var totalWeight = 0;
		
		for(int i = 0; i < weights.Length; ++i)
			totalWeight += weights[i];
		
		// The int overload excludes the upper bound, so this draws from 1 to totalWeight
		// inclusive.
		int randomNumber = Random.Range(1, totalWeight+1);
		
		totalWeight = 0;
		
		for(int i = 0; i < weights.Length; ++i)
		{
			totalWeight += weights[i];
			// Example: weights {2, 3} give draws 1-2 returning 0 and 3-5 returning 1.
			if(randomNumber <= totalWeight)
				return i;
		}
		
		return 0;
	}

}
