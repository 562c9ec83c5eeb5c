/*
 * On start, shrinks and raises the object named BG when the main camera is wider than tall.
 */
using UnityEngine;

public class BGController : MonoBehaviour {
	void Start () {
		float aspect = Camera.main.aspect;

		if (aspect > 1f) {
			GameObject background = GameObject.Find("BG");

			background.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
			background.transform.position = new Vector3(0f, 1.8f, 0f);
		}
	}
}
