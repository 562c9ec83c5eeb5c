/*
 * Handles the game-over screen buttons: pressing shows the red sprite and plays a click, and
 * releasing restores the green sprite and loads a scene chosen by the button's object name.
 */
using UnityEngine;

public class GameOverButtonController : MonoBehaviour {

	private const string BUTTON_RESTART = "RestartButton";
	private const string BUTTON_MAIN_MENU = "MainMenuButton";

	public Sprite greenButtonSprite;
	public Sprite yellowButtonSprite;
	public Sprite redButtonSprite;
	public Sprite greyButtonSprite;


	void OnMouseUp(){
		SpriteRenderer sprite = transform.GetComponent<SpriteRenderer>();
		sprite.sprite = greenButtonSprite;

		// Any object name other than these two only resets the sprite and loads nothing.
		if (transform.name == BUTTON_RESTART) {
			//Restart
			if (!Application.isLoadingLevel) {
				Application.LoadLevel("GameScene");
			}
		}
		else if (transform.name == BUTTON_MAIN_MENU) {
			//Return to Main Menu
			if (GameController.isMainRandom) {
				// isMainRandom, set before the game, decides whether Main Menu goes to the main
				// menu or back to level selection.
				if (!Application.isLoadingLevel) {
					Application.LoadLevel("MainMenuScene");
				}
			}
			else {
				if (!Application.isLoadingLevel) {
					Application.LoadLevel("LevelSelectScene");
				}
			}
		}
	}

	void OnMouseDown() {
		//Play Click sound
		ButtonClickScript.PlaySound();
		
		SpriteRenderer sprite = transform.GetComponent<SpriteRenderer>();
		sprite.sprite = redButtonSprite;
	}
}
