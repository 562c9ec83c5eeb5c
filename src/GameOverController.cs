/*
 * Shows the finished round's score and 0 to 3 stars, saves a new best score, then shows one ad
 * video. Start reads the static results left by GameController, schedules the star reveals and
 * sounds, and schedules AdvertiseNow. Update shows the ad once that has run and an ad is ready, or
 * leaves the scene on escape.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class GameOverController : MonoBehaviour {
	
	private const string STAR_SPRITE = "Star_";
	private const string SCORE_TEXT = "ScoreText";
	private const string STAR_SOUND = "Star Sound";
	private const float STARS_TIME = 0.5f;
	
	bool displayAdvertisement;
	bool animationEnded;

	AudioSource audioSourceStar;

	void Start () {
		audioSourceStar = GameObject.Find(STAR_SOUND).audio;
	
		displayAdvertisement = true;
		animationEnded = false;
		int totalScore = GameController.gameScore;
		
		Transform textTransform = GameObject.Find(SCORE_TEXT).transform;
		textTransform.GetComponent<TextMesh>().text = "" + totalScore;
		
		int starsEarned = StaticValues.StarsEarned(totalScore, GameController.level, GameController.operation);
		// Star i, up to starsEarned, appears at 0.5·(i−1) s and its sound plays at 0.49·i s; with
		// 2 stars, star 1 shows at 0 s with its sound at 0.49 s, and star 2 shows at 0.5 s with
		// its sound at 0.98 s.
		for (int i = 1; i < 4; i++)
		{
			if (i <= starsEarned)
			{
				GameObject star = GameObject.Find(STAR_SPRITE + i);
				Invoke("PlayStarSound", STARS_TIME * i * 0.98f);
				StartCoroutine(DisplayStar(STARS_TIME * (i-1), star));
			}
		}

		//UpgradeGamelevel
		if (totalScore > 0 && totalScore <= 600)
		{
			// Only scores from 1 to 600 are saved; level play also upgrades progress, but only on
			// a new best.
			if (!GameController.isMainRandom) {
				if (totalScore > StaticValues.GetScore(GameController.level, GameController.operation)) {
					StaticValues.SetScore(totalScore, GameController.level, GameController.operation);
					StaticValues.UpgradeCurrentProgress(GameController.level, GameController.operation);
				}
			}
			else if (totalScore > StaticValues.GetMainMenuScore()) {
				StaticValues.SetMainMenuScore(totalScore);
			}
		}
		
		if (displayAdvertisement)
		{
			// Waits one slot past the last star, so 1.5 s with 2 stars.
			Invoke("AdvertiseNow", STARS_TIME * (starsEarned + 1));
		}
	}

	void Update()
	{
		if (Input.GetKeyDown("escape")) {
			if (GameController.isMainRandom) {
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
		
		if (animationEnded && displayAdvertisement && Advertisement.isReady(null)) {
	        var options = new ShowOptions();
	        options.pause = true;
	        options.resultCallback = result => {
			            // To show a new video after this one, set displayAdvertisement to true.
			        };

	        Advertisement.Show(null, options);
			// Cleared so the ad is shown only once per scene.
			displayAdvertisement = false;
		}
	}
	
	void AdvertiseNow()
	{
		animationEnded = true;
	}
	
	void PlayStarSound(){
		audioSourceStar.Play();
	}
	
	IEnumerator DisplayStar(float waitTime, GameObject star)
	{
		yield return new WaitForSeconds(waitTime);
		star.renderer.enabled = true;
		Animation anim = star.GetComponent<Animation>();
		anim.Play();
	}
}
