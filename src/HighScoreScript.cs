using UnityEngine;

/// <summary>
/// Escape returns from the high score scene to the main menu.
/// </summary>
public class HighScoreScript : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		// pressing the ESC button on any device will return the user to the main menu scene
		if(Input.GetKeyDown("escape") && !Application.isLoadingLevel)
		{
			Application.LoadLevel("MainMenuScene");
		}
	}
}
