/*
 * On Awake, initializes Unity Ads with the last-assigned game id and precaching on, or logs
 * unsupported platforms.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdvertisementTest : MonoBehaviour {
	void Awake () {
		string gameId = "GAME_ID_PLACEHOLDER_1";
		gameId = "GAME_ID_PLACEHOLDER_2";

		if (Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			Advertisement.Initialize(gameId, false);
		} else {
			Debug.Log("Platform not supported");
		}
	}
}
