using UnityEngine;

/// <summary>
/// Drags a number piece with the mouse or touch, keeps it on screen and lerps it to a target;
/// dropping it on the drop zone asks the GameController, or the TutorialController when there is
/// none, whether its text is the answer.
/// </summary>
public class GamePieceController : MonoBehaviour 
{
	private Vector3 offset;
	public  bool boundsAreEnforced = true;
	private bool go;
	private Vector3 newPos;
	/// <summary>
	/// Where a wrong answer returns to; nothing here assigns it, so it must be set before the piece
	/// is dropped.
	/// </summary>
	public Vector3 originalPos;
	/// <summary>
	/// Restored in OnMouseUp; .5 is only the value used before the first press.
	/// </summary>
	private float prevScale=.5f;
	
	// Update is called once per frame
	void Update () 
	{
		// This tells the game pieces to stay inside the
		// orthographic camera's viewable area
		EnforceBounds();
	}

	// Called once per animation cycle, use to
	// call any physics statements or forces and torque.
	void FixedUpdate () 
	{
		if(go)
	    {
			// The lerp factor is Time.deltaTime*10, so each step covers about a fifth of the
			// remaining distance at a 0.02 s step (0.02*10 = 0.2); the piece eases in and never
			// lands exactly.
			transform.position = Vector3.Lerp(transform.position,newPos,Time.deltaTime*10);
			// Stop within 0.01 units, because the lerp alone would keep moving forever in ever
			// smaller steps.
			if (Vector3.Distance(newPos, transform.position) < .01)
			{
				go = false; // My method of snapping the game pieces back into place with lerp
			}
		}
	}
	void OnBecameInvisible()
	{
		// EnforceBounds normally prevents this; it fires only if bounds are off or the camera
		// changes.
		Destroy(this.gameObject); // If the game pieces leave the camera's view they get destroyed
	}
	void OnMouseDown() 
	{
	    go = false; // stops the pieces from snapping back into place when clicked on in certain situations

		// When this is pressed it sets the mouse/touch to an offset.
		// The reason for this is that in the current aspect ratioing
		// setup I have it causes a snapping affect when they touch/click
		// it, it does not remain relative to where it was touched/clicked.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint
			(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		prevScale = transform.localScale.x; // gets the original scale
		transform.localScale= new Vector3(.55f,.55f,1); // makes the touch area seem bigger by making the sprite bigger
		foreach(GameObject gp in GameObject.FindGameObjectsWithTag("GamePieceTag"))
      	{ // loop through all the game pieces and resets the sorting orders to 0 so they all show the same when offscreen
			// Every piece is reset first so that exactly one piece, the pressed one, ends up on
			// order 1.
			gp.renderer.sortingOrder = 0;
			Transform gt = gp.transform.Find("New Text");
			// Each piece needs a "New Text" child with a TextLayerFix, or this loop throws.
			TextLayerFix tfix = gt.GetComponent<TextLayerFix>();
			tfix.UpdateTextLayer();
		}
		renderer.sortingOrder = 1; // sets the one being pressed on to the front for the same reason as above
		Transform t = gameObject.transform.Find("New Text");
		TextLayerFix tf = t.GetComponent<TextLayerFix>();
		tf.UpdateTextLayer();
	}
	void OnMouseDrag() 
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		// Adding the press offset keeps the grab point under the finger instead of jumping the
		// piece's centre to it.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}
	void OnMouseUp()
	{
		transform.localScale= new Vector3(prevScale,prevScale,1); // sets the scale back to the original
		// Only the first object tagged DropZoneTag is used; the scene needs at least one, or
		// indexing [0] throws.
		GameObject[] DropZoneObject = GameObject.FindGameObjectsWithTag("DropZoneTag"); // sets the drop zone
	 	if(this.renderer.bounds.Intersects(DropZoneObject[0].renderer.bounds)) // if this object is inside the drop zone
		{ 
			GameObject controllerObject = GameObject.Find("GameController"); // get the game controller
			Transform textTransform = this.transform.Find("New Text"); 
			TextMesh tmesh = textTransform.GetComponent<TextMesh>();
			// gets the current game (may be tutorial game)
			GameController gameController = controllerObject.GetComponent<GameController>();
			// The tutorial scene is told apart by the lack of a GameController component on the
			// same "GameController" object.
			if(gameController != null) // if there is a GameController
			{
				if(gameController.ValidateCorrectPiece(tmesh.text)) // if it was the correct piece
				{
					// The correct piece is pulled into the drop zone's centre rather than left
					// where it was released.
					gotoPos(DropZoneObject[0].transform.position); // this piece can go into the drop zone
					gameController.NextPuzzle(); // we can move onto the next puzzle
				}
				else
				{
					gotoPos(originalPos); // this piece went back to its original position to let the player try other options
				}
			}
			else // if its a tutorial game
			{
				TutorialController tutorialController = controllerObject.GetComponent<TutorialController>(); // get the tutorial controller
				if(tutorialController.ValidateCorrectPiece(tmesh.text)) // if it was the correct piece
				{
					gotoPos(DropZoneObject[0].transform.position); // allow this piece to move into the drop zone
					tutorialController.EndTutorial(); // end the tutorial
				}
				else
				{
					gotoPos(originalPos); // returnd to its original position to let the player try other options
				}
			}
		}
		
	}
	// parameter is a location
	// forces the piece to go to that position
	public void gotoPos(Vector3 np)
	{
		newPos = np; // sets the new position
		go = true; // let the game piece know to move
	}
	// this method ensures the game pieces dont leave the camera's view
	// which upon doing so would trigger OnBecameInvisible() and destroys the object
	void EnforceBounds()
	{	
		if(boundsAreEnforced)
		{
			Vector3 newPosition = transform.position;
			Camera mainCamera = Camera.main;
			// Half the visible width is aspect times orthographicSize; subtracting half the sprite
			// keeps its whole body on screen. For example, size 5 at aspect 1.5 with a 1-unit
			// sprite gives 7.5 - 0.5 = 7.
			float xBound = (mainCamera.aspect * mainCamera.orthographicSize)
							-(renderer.bounds.size.x / 2.0f);
			float yBound = mainCamera.orthographicSize
							-(renderer.bounds.size.y / 2.0f);
		
			if (newPosition.x < -xBound || newPosition.x > xBound)
			{ 
				newPosition.x = Mathf.Clamp(newPosition.x, -xBound, xBound);
			}
			if (newPosition.y < -yBound || newPosition.y > yBound) 
			{
				newPosition.y = Mathf.Clamp(newPosition.y, -yBound, yBound);
			}
		
			transform.position = newPosition;
		}
	}
}
