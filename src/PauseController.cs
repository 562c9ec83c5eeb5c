using UnityEngine;

/**
 * Skrypt PauseController.jest odpowiedzialny za tworzenie okna pauzy.
 * 
 * Przycisk pauzy znajduje się w prawym górnym rogu ekranu.
 * Informacja o tym, czy rozgrywka została wstrzymana znajduje się w klasie Time, zmienna timeScale.
 */
public class PauseController : MonoBehaviour
{
	
	// nazwa przycisku pauzy
	private const string BUTTON_PAUSE = "PauseButton";
	
	/**
	 * Prefab okna pauzy.
	 */
	public GameObject pauseScreenPrefab;
	/**
	 * Prefab wyszarzenia tła.
	 */
	public GameObject greyBackground;
	
	// przycisk pauzy - zmienne na użytek programu
	private GameObject pauseButtonObj;
	private SpriteRenderer pauseButtonSpriteRenderer;
	
	// zmienne z grafikami
	public Sprite greenPauseSprite;
	public Sprite yellowPauseSprite;
	public Sprite redPauseSprite;
	public Sprite greyPauseSprite;
	
	/**
	 * Dla metody uruchamianej na initialization.
	 */
	void Start()
	{
		// pod warunkiem, że z jakiejkolwiek przyczyny gra była zatrzymana przed startem
		Time.timeScale = 1;
		
		// obiekt przycisku pauzy
		pauseButtonObj = GameObject.Find (BUTTON_PAUSE);
		pauseButtonSpriteRenderer = pauseButtonObj.GetComponent<SpriteRenderer>();
		
		// przesunięcie przycisku pauzy na pozycję prawą górną
		float halfWidth = Camera.main.orthographicSize * Camera.main.aspect;
		var position = pauseButtonObj.transform.position;
		// The button is centred 0.2 units in from the right edge, e.g. orthographicSize 5 and
		// aspect 1.6 give halfWidth 8, so a 1-unit-wide button sits at x = 8 - 0.5 - 0.2 = 7.3.
		position.x = halfWidth - pauseButtonObj.renderer.bounds.size.x/2 - 0.2f;
		pauseButtonObj.transform.position = position;
	}

	/**
	 * Funkcja wywoływana w trakcie rozgrywki (też w trakcie pauzy).
	 * Powoduje zatrzymanie gry wciśnięcie Escape.
	 */
	void Update()
	{
		if(Input.GetKeyDown("escape"))
		{
			// Without this guard, each key press would stack another grey background and pause
			// window on top of the existing ones.
			if(IsPaused()) return; // już jest zatrzymana
			PauseScreen();
		} 
	}

	/**
	 * Wywoływane, kiedy obiekt przycisku pauzy został kliknięty.
	 */
	void OnMouseUp()
	{
		if(IsPaused()) return; // już jest zatrzymana
		
		pauseButtonSpriteRenderer.sprite = greenPauseSprite;
		
		ButtonClickScript.PlaySound ();
		
		PauseScreen();
	}
	
	/**
	 * Wywoływane, kiedy obiekt przycisku pauzy został wciśnięty.
	 */
	void OnMouseDown()
	{
		if(IsPaused()) return; // już jest zatrzymana
		
		// The red sprite shows while the button is pressed, and OnMouseUp turns it green on
		// release. Neither sprite changes once play is paused.
		pauseButtonSpriteRenderer.sprite = redPauseSprite;
	}
	
	/**
	 * Funkcja wywoływana w trakcie rozgrywki (też w trakcie pauzy).
	 * Zatrzymuje grę, kiedy ta traci fokus.
	 */
	void OnApplicationFocus(bool focus)
	{
		// Losing focus and suspension both lead to PauseScreen, so the IsPaused guard keeps a
		// second window from opening when both events fire.
		if (!focus)
		{
			if(IsPaused()) return; // już jest zatrzymana
			PauseScreen();
		}
	}

	/**
	 * Funkcja wywoływana w trakcie rozgrywki (też w trakcie pauzy).
	 * Zatrzymuje grę, kiedy aplikacja zostaje wstrzymana.
	 */
	void OnApplicationPause(bool isPausing)
	{
		if (isPausing) 
		{
			if(IsPaused()) return; // już jest zatrzymana
			PauseScreen();
		}
	}

	/**
	 * Funkcja sprawdza, czy gra jest obecnie zatrzymana.
	 */
	private bool IsPaused()
	{
		if(Time.timeScale != 0) return false;
		return true;
	}

	/**
	 * Funkcja zatrzymuje obecną rozgrywkę i wyświetla okno pauzy.
	 */
	private void PauseScreen()
	{
		// A timeScale of 0 is the only pause flag; IsPaused reads it, and Start resets it to 1
		// when the scene loads.
		Time.timeScale = 0;
		
		// tło wyszarzone
		Instantiate (greyBackground);
		
		// utworzenie nowego okna pauzy
		Instantiate (pauseScreenPrefab);
	}
}
