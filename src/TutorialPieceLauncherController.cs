using UnityEngine;
using System.Collections;

public class TutorialPieceLauncherController : MonoBehaviour
{

		public GameObject gamePiecePrefab;
		public GameObject dropZonePrefab;
		public GameObject infoPiecePrefab;
		public GameObject infoPieceSumPrefab;
		public GameObject infoPieceSubPrefab;
		public GameObject infoPieceMultiPrefab;
		public GameObject infoPieceDiviPrefab;

		private float[] positions;

		void Awake ()
		{
				// Sets the x outside the border automatically according to the camera aspect
				Vector3 newPosition = transform.position;
				Camera cameraObj = Camera.main;
				// Starts the launcher 2 units past the left edge of the orthographic view so
				// pieces appear off-screen.
				newPosition.x = -cameraObj.aspect * cameraObj.orthographicSize - 2.0f;
				transform.position = newPosition;
		}

		// This calculates the places for the dropozones
		public static float[] CalcPlaces (float boxWidth, int nBox)
		{
				// This calculates the places for the pieces and the dropzones
				float totalWidth = Camera.main.orthographicSize * Camera.main.aspect * 2.0f;

				//Calculate the size left after all boxes
				float gapSize = totalWidth - boxWidth * nBox;
				//Divide that size evenly
				gapSize = gapSize / (nBox + 1);
				// Capped at 1 unit so boxes stay grouped on wide screens.
				if (gapSize > 1.0f) {
						gapSize = 1.0f;
				}
				int nGaps = nBox / 2;
				float total = boxWidth + gapSize;

				float[] places = new float[nBox];
				if (nBox % 2 == 0) {
						// Example: for 2 boxes, places are +total/2 and -total/2, centred on x =
						// 0.
						places [0] = (nGaps - 1) * total + total / 2.0f;
				} else {
						// Odd counts put the middle box at 0; for 3 boxes, places are total, 0,
						// -total.
						places [0] = nGaps * total;
				}
				for (int box = 1; box < nBox; box++) {
						// Places run from right to left.
						places [box] = places [box - 1] - total;
				}
				return places;
		}

		// This launches the puzzle for the tutorial.
		public float LaunchPuzzle (PuzzleContainer.Puzzle puzzle)
		{
				// This is the starting wait time and also the time for when a new game piece will be spawn
				float waitTime = 0.5f;
				float timeSpacing = 0.2f;
		
				// Spawn formula OR/ game piece.
				int counter = 0;
				foreach (string s in puzzle.GetEquation()) {
						// Each piece appears 0.2 seconds after the previous one, starting at 0.5
						// seconds.
						float timeToWait = (waitTime + timeSpacing * counter);
						Vector3 newPosition = new Vector3 (0.0f, 0.0f, 1.0f);
						// The counter value fixes each equation element's slot; elements beyond
						// the fifth spawn at the origin.
						if (counter == 0) {
								newPosition.y = 3.0f;
						} else if (counter == 1) {
								newPosition.x = -1.75f;
								newPosition.y = 1.0f;
						} else if (counter == 2) {
								newPosition.x = 0.0f;
								newPosition.y = 1.0f;
						} else if (counter == 4) {
								newPosition.y = -1.0f;
						}
						// The fourth equation element is never spawned.
						if (counter != 3) {
								StartCoroutine (SpawnTutorialPiece (timeToWait, newPosition, s, true));
						}
						counter++;
				}

		
				// Spawn the answers
				float[] places = CalcPlaces (1.15f, 3);
				counter = 0;
				foreach (string c in puzzle.GetPossibilities()) {
						float timeToWait = (waitTime + timeSpacing * counter);
						Vector3 newPosition = new Vector3 (0.0f, 0.0f, 1.0f);
						newPosition.y = -3.0f;
						if (counter == 0) {
								// Only three answer slots exist; further possibilities keep x = 0.
								newPosition.x = places [0];
						}
						if (counter == 1) { 
								newPosition.x = places [1];
						}
						if (counter == 2) {
								newPosition.x = places [2];
						} 
						StartCoroutine (SpawnTutorialPiece (timeToWait, newPosition, c, false));
						counter++;
				}
		
				// Reports the time at which the fifth piece is scheduled, not when the answers
				// finish.
				return (waitTime + timeSpacing * 4);
		}

		public void ClearPieces ()
		{
				// Get camera, set x position.
				Camera cameraObj = Camera.main;
				Vector3 newPosition = transform.position;
				// The exit point lies 2 units beyond the right edge, mirroring the entry point set
				// in Awake.
				newPosition.x = cameraObj.aspect * cameraObj.orthographicSize + 2.0f;
		
				// Get all the pieces, move all off screen.
				GameObject[] gamePieceSpawned = GameObject.FindGameObjectsWithTag ("GamePieceTag");
				foreach (GameObject gamePiece in gamePieceSpawned) {
						GamePieceController gamePieceController = gamePiece.GetComponent<GamePieceController>();
						// Bounds are turned off so the pieces may leave the visible area.
						gamePieceController.boundsAreEnforced = false;
						gamePieceController.gotoPos(newPosition);
				}
		
				// Get the information pieces and move all off screen
				gamePieceSpawned = GameObject.FindGameObjectsWithTag ("InfoTag");
				foreach (GameObject infoPiece in gamePieceSpawned) {
						GamePieceController infoPieceController = infoPiece.GetComponent<GamePieceController>();
						infoPieceController.boundsAreEnforced = false;
						infoPieceController.gotoPos(newPosition);
				}
		
				// Get the drop zone and move it off screen
				gamePieceSpawned = GameObject.FindGameObjectsWithTag ("DropZoneTag");
				// Expects at least one drop zone in the scene; only the first one found is moved.
				GamePieceController dropZoneGPC = gamePieceSpawned [0].GetComponent<GamePieceController> ();
				dropZoneGPC.boundsAreEnforced = false;
				dropZoneGPC.gotoPos (newPosition);
		
		}

		private IEnumerator SpawnTutorialPiece (float waitTime, Vector3 pos, string s, bool isFormula)
		{
		
				yield return new WaitForSeconds (waitTime);
		
				// Always set position in the start.
				Vector3 newPosition = transform.position;
				// The launcher moves to each piece's height before spawning it, so each piece
				// slides in horizontally from the left.
				newPosition.y = pos.y;
				transform.position = newPosition;
		
				GameObject obj = null;
				bool hasText = false;
		
				// If the game piece is a formula
				if (isFormula) {
						// Check what type of element it is.
						if (s.CompareTo ("?") == 0) {
								obj = Instantiate (dropZonePrefab, newPosition, Quaternion.identity)
								as GameObject;
						} else if (s.CompareTo ("+") == 0) {
								obj = Instantiate (infoPieceSumPrefab, newPosition, Quaternion.identity)
								as GameObject;
						} else if (s.CompareTo ("-") == 0) {
								obj = Instantiate (infoPieceSubPrefab, newPosition, Quaternion.identity)
								as GameObject;
						} else if (s.CompareTo ("*") == 0) {
								obj = Instantiate (infoPieceMultiPrefab, newPosition, Quaternion.identity)
								as GameObject;
						} else if (s.CompareTo ("/") == 0) {
								obj = Instantiate (infoPieceDiviPrefab, newPosition, Quaternion.identity)
								as GameObject;
						} else {
								obj = Instantiate (infoPiecePrefab, newPosition, Quaternion.identity)
								as GameObject;
								hasText = true;
						}
				// If the game piece is an PUZZLE VALUE (not formula)
				} else {
						obj = Instantiate (gamePiecePrefab, newPosition, Quaternion.identity)
						as GameObject;
						// The prefab must have a child named "New Text" with a TextMesh.
						Transform textObj = obj.transform.Find ("New Text");
						TextMesh tm = textObj.GetComponent<TextMesh> ();
						// Change size to accommodate the text.
						if (s.Length > 3) {
								tm.fontSize -= 25;
						} else if (s.Length > 2) {
								tm.fontSize -= 15;
						}
						tm.text = s;
				}
		
				if (hasText) {
						Transform textObj = obj.transform.Find ("New Text");
						TextMesh tm = textObj.GetComponent<TextMesh> ();
						tm.text = s;
				}

				// Always activate the goto function with the original position as the new position in the beginning. This spawns the game piece.
				GamePieceController gpc = obj.GetComponent<GamePieceController>();
				// Pieces spawn at the launcher and then move to their target slot.
				gpc.originalPos = pos;
				gpc.gotoPos(pos);
		}
}
