/*
 * Puts this renderer in the parent renderer's sorting layer, at the parent's sort order plus
 * offset.
 */
using UnityEngine;

public class TextLayerFix : MonoBehaviour {

	public int offset;

	void Start(){
		UpdateTextLayer ();
	}

	public void UpdateTextLayer(){
		gameObject.renderer.sortingLayerID = transform.parent.renderer.sortingLayerID;
		gameObject.renderer.sortingOrder = transform.parent.renderer.sortingOrder + offset;
	}
}
