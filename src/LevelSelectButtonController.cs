/*
 * Drives one level-select button: the parent object's name picks the level and the button's own
 * name picks the operation. On start it shows the saved score and star count, then marks the
 * button clickable by matching saved progress against a fixed step for its level and button. Each
 * frame it shows either the score text or the star sprite, according to the shared showStars flag.
 * Releasing a clickable button stores the level and operation in GameController's static fields
 * and loads the game scene. Releasing a locked button disables every level button's collider and
 * spawns the grey screen and lock prefabs, while LevelSelectController.isLocked is set.
 */
using UnityEngine;

public class LevelSelectButtonController : MonoBehaviour 
{
	/// <summary>
	/// These names must match the parent and button object names in the scene hierarchy, since
	/// Start, SetText and BuildGame compare transform names against them.
	/// </summary>
	private const string LEVEL1 = "Level1";
	private const string LEVEL2 = "Level2";
	private const string LEVEL3 = "Level3";
	private const string LEVEL4 = "Level4";
	private const string BUTTON_SUM = "ButtonSum";          
	private const string BUTTON_SUBTRACTION = "ButtonSubtraction";          
	private const string BUTTON_MULTIPLICATION = "ButtonMultiplication"; 	
	private const string BUTTON_DIVISION = "ButtonDivision";         
	private const string BUTTON_RANDOM = "ButtonRandom";   
	private const string BUTTON_TAG = "LevelSelectTag";
	private const string SCORE_TEXT = "ScoreText";
	private const string STARS_SPRITE = "StarProgress";
	
	/// <summary>
	/// Star sprites chosen by the count StaticValues.StarsEarned returns; a count outside 0 to 3
	/// leaves the prefab's sprite unchanged.
	/// </summary>
	public Sprite STARS_0;
	public Sprite STARS_1;
	public Sprite STARS_2;
	public Sprite STARS_3;
	public GameObject greyScreen;
	public GameObject lockedPrefab;
	public Sprite greenButtonSprite;
	public Sprite yellowButtonSprite;
	public Sprite redButtonSprite;
	public Sprite greyButtonSprite;
	/// <summary>
	/// Set only in Start; decides whether a release starts the level or shows the lock warning.
	/// </summary>
	private bool isClickable = false;
	private string parent;
	/// <summary>
	/// Static, so one toggle flips every button between stars and score on its next Update.
	/// </summary>
	public static bool showStars = true;
	// Use this for initialization
	void Start () 
	{
		parent = this.transform.parent.gameObject.name;
		SetText(parent, this.transform.name);
		
		// Each pair has a progress step: Level1 operations 1, Level1 random 2, Level2 3 and 4,
		// Level3 5 and 6, Level4 7 and 8.
		int current = StaticValues.GetCurrentProgress();
		// Walks progress down by one until a step matches, so a button unlocks when its step is at
		// or below saved progress; for progress 5, a Level2 ButtonSum matches on the pass where
		// current is 3 and turns green.
		do
	  	{
			if(parent == LEVEL4)
			{
				if(this.transform.name == BUTTON_RANDOM)
				{
					if(current == 8)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
				else
				{
					if(current == 7)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
			}
			if(parent == LEVEL3)
			{
				if(this.transform.name == BUTTON_RANDOM)
				{
					if(current == 6)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
				else
				{
					if(current == 5)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
			}
			if(parent == LEVEL2)
			{
				if(this.transform.name == BUTTON_RANDOM)
				{
					if(current == 4)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
				else
				{
					if(current == 3)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
			}
			if(parent == LEVEL1)
			{
				if(this.transform.name == BUTTON_RANDOM)
				{
					if(current == 2)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
				else
				{
					if(current == 1)
					{
						isClickable = true;
						SetButtonSprite(greenButtonSprite);
					}
					else
					{
						isClickable = false;
						SetButtonSprite(greyButtonSprite);
					}
				}
			}
			// A progress of zero or below still runs one pass, which leaves any level button grey.
			current--;
		} while(current > 0 && !isClickable);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both children are looked up every frame and must exist under this button.
		Transform t = transform.Find(SCORE_TEXT);
		Transform s = transform.Find(STARS_SPRITE);
		if(showStars)
		{
			t.renderer.enabled = false;
			s.renderer.enabled = true;
		}
		else
		{
			t.renderer.enabled = true;
			s.renderer.enabled = false;
		}
	}
	
	// Sets the sprite for this button
	private void SetButtonSprite(Sprite sprite)
	{
		SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
		s.sprite = sprite;
	}
	
	// This is used when a player lifts their finger/mouse after pressing down on
	// this button, this will start that level if it is unlocked
	void OnMouseUp()
	{
		if(isClickable)
		{
			SetButtonSprite(greenButtonSprite);
			BuildGame();
		}
		else if(!LevelSelectController.isLocked)
		{
			// Setting the flag before spawning keeps a second release from stacking another
			// overlay; LevelSelectController.RemoveLockWarning clears it and turns the colliders
			// back on.
			LevelSelectController.isLocked = true;
			// Disables every level button's collider so nothing behind the overlay can be pressed.
			LevelSelectButtonController.ToggleCollider(false);
			Instantiate(greyScreen);
			Instantiate(lockedPrefab);
		}
	}
	
	// Used when a player first presses on this button.
	// Also plays a sound so that the player knows their touch/click is acknowledged
	void OnMouseDown()
	{
		// The click sound and red pressed sprite apply only to an unlocked button while no lock
		// warning is up.
		if(isClickable && !LevelSelectController.isLocked)
		{
			ButtonClickScript.PlaySound();
			SetButtonSprite(redButtonSprite);
		}
	}
	
	// Used to handle when a finger/mouse leaves the button area
	void OnMouseExit()
	{
		// Restores green when the pointer slides off, so dragging away does not leave the red
		// pressed sprite.
		if(isClickable)
		{
			SetButtonSprite(greenButtonSprite);
		}
	}
	
	// Takes wich level and operation it is and sets the high score text and the star progress sprite
	// to the correct one
	private void SetText(string levelString, string operationString)
	{
		// Names that match no constant fall back to Level 4 and the random operation.
		PuzzleContainer.Puzzle.LEVELS levelEnum = PuzzleContainer.Puzzle.LEVELS.LEVEL_4;
		PuzzleContainer.Puzzle.OPERATION opEnum = PuzzleContainer.Puzzle.OPERATION.RANDOM;
		
		if(levelString == LEVEL1)
		{ levelEnum = PuzzleContainer.Puzzle.LEVELS.LEVEL_1; }
		
		if(levelString == LEVEL2)
		{ levelEnum = PuzzleContainer.Puzzle.LEVELS.LEVEL_2; }
		
		if(levelString == LEVEL3)
		{ levelEnum = PuzzleContainer.Puzzle.LEVELS.LEVEL_3; }
		
		if(levelString == LEVEL4)
		{ levelEnum = PuzzleContainer.Puzzle.LEVELS.LEVEL_4; }
		
		if(operationString == BUTTON_SUM)
		{ opEnum = PuzzleContainer.Puzzle.OPERATION.SUM; }
		
		if(operationString == BUTTON_SUBTRACTION)
		{ opEnum = PuzzleContainer.Puzzle.OPERATION.SUBTRACTION; }
		
		if(operationString == BUTTON_MULTIPLICATION)
		{ opEnum = PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION; }
		
		if(operationString == BUTTON_DIVISION)
		{ opEnum = PuzzleContainer.Puzzle.OPERATION.DIVISION; }
		
		if(operationString == BUTTON_RANDOM)
		{ opEnum = PuzzleContainer.Puzzle.OPERATION.RANDOM; }
		
		int score = StaticValues.GetScore(levelEnum, opEnum);
		Transform st = transform.Find(STARS_SPRITE);
		SpriteRenderer sr = st.transform.GetComponent<SpriteRenderer>();
		int starsEarned = StaticValues.StarsEarned(score, levelEnum, opEnum);
		switch (starsEarned)
		{
			case 0:
				sr.sprite = STARS_0;
				break;
			case 1:
				sr.sprite = STARS_1;
				break;
			case 2:
				sr.sprite = STARS_2;
				break;
			case 3:
				sr.sprite = STARS_3;
				break;
			default:
				break;
		}
		Transform t = transform.Find(SCORE_TEXT);
		t.GetComponent<TextMesh>().text = "" + score;
	}
	
	// This builds the game and starts the game scene
	private void BuildGame()
	{
		// Static fields keep their values across the scene load; a name matching no case leaves
		// the previous value.
		switch(parent) // Determines what level it was clicked from
		{
		case LEVEL1:
			GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_1;
			break;
		case LEVEL2:
			GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_2;
			break;
		case LEVEL3:
			GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_3;
			break;
		case LEVEL4:
			GameController.level = PuzzleContainer.Puzzle.LEVELS.LEVEL_4;
			break;
		}
		
		switch (this.transform.name) // determines the operation
		{	
		case BUTTON_SUM:
			GameController.operation = PuzzleContainer.Puzzle.OPERATION.SUM;
			break;
		case BUTTON_SUBTRACTION:
			GameController.operation = PuzzleContainer.Puzzle.OPERATION.SUBTRACTION;
			break;
		case BUTTON_MULTIPLICATION:
			GameController.operation = PuzzleContainer.Puzzle.OPERATION.MULTIPLICATION;
			break;
		case BUTTON_DIVISION:
			GameController.operation = PuzzleContainer.Puzzle.OPERATION.DIVISION;
			break;
		case BUTTON_RANDOM: // random is a mix of all
			GameController.operation = PuzzleContainer.Puzzle.OPERATION.RANDOM;
			break;
		}
		// Skips a second load if one is already in progress, such as from a repeated release.
		if(!Application.isLoadingLevel)
		{
			Application.LoadLevel("GameScene"); 
		}
	}
	
	// Toggles all the level buttons on or off so no buttons are clicked on
	public static void ToggleCollider(bool toggle)
	{
		// Acts on every object tagged LevelSelectTag in the scene.
		foreach(GameObject LSobj in GameObject.FindGameObjectsWithTag(BUTTON_TAG))
        {
			LSobj.collider2D.enabled = toggle;
		}
	}
}
