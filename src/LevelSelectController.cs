using UnityEngine;

/// <summary>
/// Handles the level select screen's own buttons, escape key and lock warning popup.
/// </summary>
public class LevelSelectController : MonoBehaviour {
	private const string STAR_BUTTON = "ToggleStarDisplay";
	private const string BACK_BUTTON = "BackButton";
	private const string CONTINUE_BUTTON = "ContinueButton";
	private const string LEVEL_SELECT = "LevelSelectWindow";
	private const string SCORE_TEXT = "TotalScoreText";
	private const string DISPLAY_TOGGLE_TEXT = "DisplayToggleText";
	private const string LOCK_INFORMATION = "ComputerSaysNo(Clone)";
	private const string GREY_SCREEN = "ShadedScreen(Clone)";
	private const string TOGGLE_SCORE_TEXT = "Show Score";
	private const string TOGGLE_STARS_TEXT = "Show Stars";
	private const float SMALLER_SCALE = .25f;
	public static bool isLocked = false;
	public Sprite greenButtonSprite;
	public Sprite yellowButtonSprite;
	public Sprite redButtonSprite;
	public Sprite greyButtonSprite;
	
	// Use this for initialization
	void Start () 
	{
		Transform t = GameObject.Find(SCORE_TEXT).transform;
		t.GetComponent<TextMesh>().text = "Total Score: " + StaticValues.GetTotalScore();
		
		// The full visible width is twice orthographicSize times aspect.
		float width = Camera.main.orthographicSize * Camera.main.aspect * 2;
		GameObject go = GameObject.Find(LEVEL_SELECT);
		// The window is shrunk to a fixed 0.25 scale only if it would not fit on screen.
		if(go.renderer.bounds.size.x >= width)
		{
			Vector2 scale = go.transform.localScale;
			scale.x = SMALLER_SCALE;
			scale.y = SMALLER_SCALE;
			go.transform.localScale = scale;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pressing the ESC key will send the user back to the menu screen
		// Several buttons hold this script; only the back button's copy answers, so one press
		// closes the lock warning or leaves the scene, never both.
		if(Input.GetKeyDown("escape") && this.transform.name == BACK_BUTTON)
		{
			// While the lock warning is open, escape closes it instead of leaving the scene.
			if(isLocked)
			{
				RemoveLockWarning();
			}
			else if(!Application.isLoadingLevel)
			{
				Application.LoadLevel("MainMenuScene");
			}
		}
	}
	
	// Sets the current button sprite
	private void SetButtonSprite(Sprite sprite)
	{
		SpriteRenderer s = transform.GetComponent<SpriteRenderer>();
		s.sprite = sprite;
	}
	
	// This is used when a player first lifts their finger/mouse up after pressing down on this button
	void OnMouseUp()
	{
		// This button is to toggle the scores/stars sprite on each level select button
		if(this.transform.name == STAR_BUTTON)
		{
			SetButtonSprite(greenButtonSprite);
			LevelSelectButtonController.showStars = !LevelSelectButtonController.showStars;
			Transform t = GameObject.Find(DISPLAY_TOGGLE_TEXT).transform;
			if(LevelSelectButtonController.showStars)
			{
				// The label names the other choice, the one the next press switches to.
				t.GetComponent<TextMesh>().text = TOGGLE_SCORE_TEXT;
			}
			else
			{
				t.GetComponent<TextMesh>().text = TOGGLE_STARS_TEXT;
			}
		}
		// This button is to send the user back to the main menu screen
		else if(this.transform.name == BACK_BUTTON)
		{
			SetButtonSprite(yellowButtonSprite);
			if(!Application.isLoadingLevel)
			{
				Application.LoadLevel("MainMenuScene");
			}
		}
		// This button is to remove the popup that tells the player that the level is locked
		else if(this.transform.name == CONTINUE_BUTTON)
		{
			RemoveLockWarning();
		}
	}
	
	// Used when a player first presses on this button.
	// Also plays a sound so that the player knows their touch/click is acknowledged
	void OnMouseDown()
	{
		ButtonClickScript.PlaySound();
		SetButtonSprite(redButtonSprite);
	}
	
	/// <summary>
	/// Undoes the popup shown by LevelSelectButtonController, matching its clone names.
	/// </summary>
	private void RemoveLockWarning()
	{
		LevelSelectButtonController.ToggleCollider(true);
		isLocked = false;
		Destroy(GameObject.Find(GREY_SCREEN));
		Destroy(GameObject.Find(LOCK_INFORMATION));
	}
}
