using UnityEngine;

/// <summary>
/// Runs the tutorial: launches the fixed 2 + 2 puzzle, checks the dropped piece and, once the
/// answer is found, records the tutorial as played and goes to the main menu.
/// </summary>
public class TutorialController : MonoBehaviour {

	public TutorialPieceLauncherController tutorialPieceLauncherController;

	PuzzleContainer.Puzzle currentPuzzle;

	void Start () {
		currentPuzzle = PuzzleContainer.Puzzle.GenerateTutorial();
		tutorialPieceLauncherController.LaunchPuzzle(currentPuzzle);
	}

	/// <summary>
	/// Exact string comparison with the puzzle's answer, as in GameController.
	/// </summary>
	public bool ValidateCorrectPiece(string pieceString) {
		return currentPuzzle.GetAnswer().CompareTo(pieceString) == 0;
	}

	public void EndTutorial() {
		StaticValues.TogglePlayedTutorial();
		tutorialPieceLauncherController.ClearPieces();
		Invoke("GoToMainMenu", 0.5f);
	}

	void GoToMainMenu() {
		if (!Application.isLoadingLevel) {
			Application.LoadLevel("MainMenuScene");
		}
	}
}
