using UnityEngine;

/// <summary>
/// Main menu buttons; which action a button takes depends on its object name.
/// </summary>
public class MainMenuButtonController : MonoBehaviour
{
	private const string BUTTON_LEVEL_SELECT = "ButtonGoToLevelSelect";
	private const string BUTTON_URL = "ButtonUrl";
	private const string BUTTON_MUSIC = "ButtonMusic";
	private const string BUTTON_SOUND_EFFECTS = "ButtonSpecialEffects";
	private const string BUTTON_RANDOM = "ButtonRandom";
	private const string BUTTON_UNLOCK = "UnlockButton";
	private const string url = "http://www.studio.example/page";
	public Sprite greenButtonSprite;
	public Sprite yellowButtonSprite;
	public Sprite redButtonSprite;
	public Sprite greyButtonSprite;
	
	// Sets the sprite for this button on awake
	void Awake()
	{
		if(this.transform.name == BUTTON_RANDOM)
		{
			// Progress 5 unlocks the main menu random game, the same check used in OnMouseUp and
			// OnMouseDown.
			if(StaticValues.GetCurrentProgress() < 5)
			{
				SetButtonSprite(greyButtonSprite);
			}
		}
		// Matches toggles for music and sound effects to their current status
		if(this.transform.name == BUTTON_MUSIC)
		{
			if(StaticValues.GetPlayMusic())
			{
				SetButtonSprite(greenButtonSprite);
			}
			else
			{
				SetButtonSprite(greyButtonSprite);
			}
		}
		
		else if(this.transform.name == BUTTON_SOUND_EFFECTS)
		{
			if(StaticValues.GetPlaySoundEffects())
			{
				SetButtonSprite(greenButtonSprite);
			}
			else
			{
				SetButtonSprite(greyButtonSprite);
			}
		}
	}
	
	// Sets the sprite for this button
	private void SetButtonSprite(Sprite sprite)
	{
		SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
		s.sprite = sprite;
	}
	
	// This is used when a player lifts their finger/mouse after pressing down on
	// this button, this will run a corresponding method
	void OnMouseUp()
	{
		if(!MainMenuController.isLocked)
		{
			// This is the level select button it sends the user to the level select scene
			if(this.transform.name == BUTTON_LEVEL_SELECT)
			{
				SetButtonSprite(greenButtonSprite);
				GameController.isMainRandom = false;
				if(!Application.isLoadingLevel)
				{
					Application.LoadLevel("LevelSelectScene"); 
				}
				
			}
			// This button opens the web page
			else if(this.transform.name == BUTTON_URL)
			{
				SetButtonSprite(greenButtonSprite);
				Application.OpenURL(url);
			}
			// This button turns the music on or off
			else if(this.transform.name == BUTTON_MUSIC)
			{
				SetButtonSprite(greenButtonSprite);
				// ToggleMusic's result is taken as the new setting, and false greys the button.
				if(!StaticValues.ToggleMusic())
				{
					SetButtonSprite(greyButtonSprite);
				}
				MusicSingleton.Instance.SoundChange();
			}
			// This button turns the sound effects off and on
			else if(this.transform.name == BUTTON_SOUND_EFFECTS)
			{
				if(!StaticValues.ToggleSoundEffects())
				{
					SetButtonSprite(greyButtonSprite);
				}
				else
				{
					SetButtonSprite(greenButtonSprite);
				}
			}
			// This button starts a random game with 7 questions
			else if(this.transform.name == BUTTON_RANDOM)
			{
				if(StaticValues.GetCurrentProgress() < 5)
				{
					MainMenuController.ToggleLockWarning(true);
				}
				else
				{
					SetButtonSprite(greenButtonSprite);
					// The main menu random game always uses Level2, and isMainRandom makes exit
					// return to the main menu.
					GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_2;
					GameController.operation = PuzzleContainer.Puzzle.OPERATION.RANDOM;
					GameController.isMainRandom = true;
					if(!Application.isLoadingLevel)
					{
						Application.LoadLevel("GameScene"); 
					}
				}
			}
			// Sound effects click only on release, after the toggle, so turning them on is heard
			// and turning them off is silent.
			if(this.transform.name == BUTTON_SOUND_EFFECTS)
			{
				ButtonClickScript.PlaySound();
			}
		}
		else if(this.transform.name == BUTTON_UNLOCK)
		{
			Debug.Log("Unlock");
			MainMenuController.ToggleLockWarning(false);
			ButtonClickScript.PlaySound();
		}
	}
	
	// Used when a player first presses on this button.
	// Also plays a sound so that the player knows their touch/click is acknowledged
	void OnMouseDown()
	{
		if(!MainMenuController.isLocked)
		{
			if(this.transform.name != BUTTON_SOUND_EFFECTS &&
				(this.transform.name != BUTTON_RANDOM || StaticValues.GetCurrentProgress() >= 5))
			{
				ButtonClickScript.PlaySound();
			}
			if(this.transform.name != BUTTON_RANDOM || StaticValues.GetCurrentProgress() >= 5)
			{
				SetButtonSprite(redButtonSprite);
			}
		}
	}
}
