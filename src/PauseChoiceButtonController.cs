using UnityEngine;

/// <summary>
/// A pause menu button; its name picks the action and PrefabToOpen is the next screen it opens.
/// </summary>
public class PauseChoiceButtonController : MonoBehaviour {
	private const string PAUSE_SCREEN = "PausedScreen(Clone)";
	private const string GREY_SCREEN = "ShadedScreen(Clone)";
	private const string BUTTON_EXIT = "Exit";
	private const string BUTTON_RESTART = "Restart";
	private const string BUTTON_RESUME = "Resume";
	private const string CONFIRM_EXIT_SCREEN = "ConfirmExit(Clone)";
	private const string CONFIRM_EXIT_YES = "YesExit";
	private const string CONFIRM_EXIT_NO = "NoExit";
	private const string CONFIRM_RESTART_SCREEN = "ConfirmRestart(Clone)";
	private const string CONFIRM_RESTART_YES = "YesRestart";
	private const string CONFIRM_RESTART_NO = "NoRestart";
	public Sprite greenButtonSprite;
	public Sprite yellowButtonSprite;
	public Sprite redButtonSprite;
	public Sprite greyButtonSprite;
	public GameObject PrefabToOpen;
	
	// this is used to allow the device back button (ESC on desktop)
	// to go back to the previous pause option
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown("escape"))
		{
			// Escape on Exit closes the pause window and opens its prefab, and escape on YesExit
			// leaves the game, so each pause step is backed out of the same way as a press.
			if(this.transform.name == BUTTON_EXIT)
			{
				Destroy(GameObject.Find(PAUSE_SCREEN));
				Instantiate(PrefabToOpen);
			}
			if(this.transform.name == CONFIRM_EXIT_YES)
			{
				if(GameController.isMainRandom)
				{
					if(!Application.isLoadingLevel)
					{
						Application.LoadLevel("MainMenuScene"); 
					}
				}
				else
				{
					if(!Application.isLoadingLevel)
					{
						Application.LoadLevel("LevelSelectScene"); 
					}
				}
			}
		}
	}
	
	// This is used when a player first lifts their finger/mouse up after pressing down on this button
	void OnMouseUp()
	{
		SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
		s.sprite = greenButtonSprite;
		string buttonName = this.transform.name;
		HandleButton(buttonName);
	}
	
	// Used when a player first presses on this button.
	// Also plays a sound so that the player knows their touch/click is acknowledged
	void OnMouseDown()
	{
		ButtonClickScript.PlaySound();
		SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
		s.sprite = redButtonSprite;
	}
	
	// "Bool" like method that takes one of many strings as parameter
	// (each pause options buttons) and acts accordingly
	private void HandleButton(string name)
	{
		if(name == BUTTON_EXIT || name == BUTTON_RESTART)
		{
			Destroy(GameObject.Find(PAUSE_SCREEN));
			Instantiate(PrefabToOpen);
		}
		
		if(name == BUTTON_RESUME)
		{ 
			// Resume restores the normal time scale.
			Time.timeScale = 1;
			Destroy(GameObject.Find(GREY_SCREEN));
			Destroy(GameObject.Find(PAUSE_SCREEN));
		}
		
		if(name == CONFIRM_EXIT_YES)
		{
			// Exiting goes back to the screen the game was started from.
			if(GameController.isMainRandom)
			{
				if(!Application.isLoadingLevel)
				{
					Application.LoadLevel("MainMenuScene"); 
				}
			}
			else
			{
				if(!Application.isLoadingLevel)
				{
					Application.LoadLevel("LevelSelectScene"); 
				}
			}
		}
		
		if(name == CONFIRM_EXIT_NO)
		{
			Destroy(GameObject.Find(CONFIRM_EXIT_SCREEN));
			Instantiate(PrefabToOpen);
		}
		
		if(name == CONFIRM_RESTART_YES)
		{
			// The music restarts before the game scene reloads.
			MusicSingleton.Instance.RestartMusic();
			if(!Application.isLoadingLevel)
			{
				Application.LoadLevel("GameScene"); 
			}
		}
		
		if(name == CONFIRM_RESTART_NO)
		{
			Destroy(GameObject.Find(CONFIRM_RESTART_SCREEN));
			Instantiate(PrefabToOpen);
		}
	}
}
