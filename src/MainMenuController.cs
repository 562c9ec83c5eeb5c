using UnityEngine;

/// <summary>
/// Main menu escape handling, score display and a lock warning shared through static fields.
/// </summary>
public class MainMenuController : MonoBehaviour
{
	private const string LOCKED_MESSAGE = "MainMenuLock(Clone)";
	private const string LOCKED_GREY_SCREEN = "ShadedScreen(Clone)";
	private const string SCORE_TEXT = "MainMenuScore";
	private static GameObject prefabGreyScreen;
	private static GameObject prefabLockedMessage;
	public GameObject prefabScreen;
	public GameObject prefabLock;
	public static bool isLocked = false;
	
	// On awake assign prefabs and finds current score to display
	void Awake()
	{
		// Inspector prefabs are copied to statics so the static ToggleLockWarning can spawn them.
		prefabGreyScreen = prefabScreen;
		prefabLockedMessage = prefabLock;
		if(StaticValues.GetCurrentProgress() >= 5)
		{
			int score = StaticValues.GetMainMenuScore();
			GameObject.Find(SCORE_TEXT).GetComponent<TextMesh>().text = "Current Highscore: " + score;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pressing the ESC key on Desktop systems will quit the game
		if(Input.GetKeyDown("escape"))
		{
			if(isLocked)
			{
				ToggleLockWarning(false);
			}
			else
			{
				Application.Quit();
			}
		}
	}
	
	// true = show, false = hide
	public static void ToggleLockWarning(bool locked)
	{
		isLocked = locked;
		if(locked)
		{
			Instantiate(prefabGreyScreen);
			Instantiate(prefabLockedMessage);
		}
		else
		{
			Destroy(GameObject.Find(LOCKED_GREY_SCREEN));
			Destroy(GameObject.Find(LOCKED_MESSAGE));
		}
	}
}
