/*
 * Jitters the main camera around its rest point at z -10 while a static countdown runs down each
 * frame.
 */
using UnityEngine;

public class ShakeCameraScript : MonoBehaviour {

	private const float shakeAmount = 0.7f;
	private const float decreaseFactor = 1.0f;

	void Update() {
		if(shake > 0) {
			Vector3 v = Random.insideUnitSphere * shakeAmount;
			v.z = -10;
			Camera.main.transform.localPosition = v;
			shake -= Time.deltaTime * decreaseFactor;
		} else {
			shake = 0f;
			Camera.main.transform.localPosition = new Vector3(0f, 0f, -10f);
		}

	}
	
	private static float shake = 0;
	
	public static void ShakeIt() {
		// This gives about 0.2 seconds of shaking, since Update subtracts deltaTime.
		shake = 0.2f;
	}
}
