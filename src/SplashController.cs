using UnityEngine;

public class SplashController : MonoBehaviour {
	
	void Start(){
		// If it's the first time running the game go to tutorial, else go to main menu.
		if(StaticValues.HasPlayedTutorial()) {
			// Returning players wait 1 second; first-time players wait 2 seconds before the
			// tutorial.
			Invoke("GoToMainMenu", 1);
		} else {
			Invoke ("GoToTutorial", 2);
		}
	}
	private void GoToMainMenu(){
		// Skips the load if another scene load is already under way.
		if(!Application.isLoadingLevel){
			Application.LoadLevel("MainMenuScene");
		}
	}

	private void GoToTutorial(){
		if(!Application.isLoadingLevel){
			Application.LoadLevel("TutorialScene");
		}
	}
}
