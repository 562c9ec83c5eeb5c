/*
 * Plays the shared click sound object when sound effects are enabled in StaticValues.
 */
using UnityEngine;

public class ButtonClickScript : MonoBehaviour {
	private const string SFX_CLICK = "Sound Effects Click";
	
	public static void PlaySound(){
		if (StaticValues.GetPlaySoundEffects()) {
			GameObject.Find(SFX_CLICK).audio.Play();
		}
	}
}
