/*
 * Spawns a puzzle's pieces just off the left edge of the screen and sends them to their places,
 * then sends them off the right edge when cleared. LaunchPuzzle starts one delayed SpawnPiece
 * coroutine per token, and CalcPlaces gives the x positions of the answer row. Each spawn moves
 * this launcher's transform to the piece's height before instantiating, so pieces enter from the
 * left at the height they will stop at. ClearPieces finds the spawned objects by tag and sends
 * each one to a point off the right edge.
 */
using UnityEngine;
using System.Collections;

public class PieceLauncherController : MonoBehaviour {
    public GameObject gamePiecePrefab;
    public GameObject dropZonePrefab;
    public GameObject infoPiecePrefab;
    public GameObject infoPieceSumPrefab;
    public GameObject infoPieceSubPrefab;
    public GameObject infoPieceMultiPrefab;
    public GameObject infoPieceDiviPrefab;

    private float[] positions;

    // Use this for initialization
    void Awake () {
        Vector3 pos = transform.position;
        // Two units past the left edge, e.g. orthographicSize 5 and aspect 1.6 give x = -8 - 2 =
        // -10.
        pos.x = -Camera.main.aspect * Camera.main.orthographicSize - 2;
        transform.position = pos;
    }
	
	/// <summary>
	/// Returns x centres for nBox boxes, symmetric around 0 and ordered right to left. nBox must be
	/// at least 1, since places[0] is always written. Gaps are capped at 1 unit: with screen width
	/// 16, boxWidth 1.15 and nBox 3, slackPart is 12.55 / 4 = 3.1375, capped to 1, so dist is 2.15
	/// and the places are 2.15, 0, -2.15.
	/// </summary>
	public static float[] CalcPlaces(float boxWidth, int nBox) {
		float width = Camera.main.orthographicSize * Camera.main.aspect * 2;
		float slackValue = width - boxWidth * nBox;
		float slackPart = slackValue / (nBox + 1);

		if (slackPart > 1) slackPart = 1;
			
		int middleBox = nBox / 2; // liczac od 0
        float dist = boxWidth + slackPart; // dystans pomiedzy polom samymi
		float[] places = new float[nBox]; //miejsca polozenia poszczegolnych drop boxow

		// With an even count no box sits at 0, so the rightmost box is half a step further out,
		// e.g. nBox 2 gives dist/2 and -dist/2.
		if (nBox % 2 == 0) // parzyste
		{
			places[0] = (middleBox - 1) * dist + (dist/2);
		} else
		{  // NIEparzyste
			places[0] = middleBox * dist;
		}

		// wyliczone 1 - wyznaczenie poprzednika, petla bedzie obracana od 1
		for(int bi = 1; bi < nBox; bi++)
		{
			places[bi] = places[bi-1] - dist; // odejmujemy od poprzedniego
		}

		return places;
	}

	public float LaunchPuzzle(PuzzleContainer.Puzzle puzzle)
    {
        // Spawn i starts after 0.5 + 0.2 * i seconds.
        float startTime = 0.5f;
        float incStart = 0.2f;

        // Infos
        { 
            int i = 0;
            foreach (string rep in puzzle.GetEquation())
            {
                float sTime = startTime + incStart * i;

                // z = 1 for every spawned piece.
                Vector3 position = new Vector3(0,0,1);
                if (i == 0) position.y = 3; 
                else if (i == 1) {
                    position.x = -1.75f;
                    position.y = 1; 
                }
                else if (i == 2)
                {
                    position.x = 0;
                    position.y = 1; 
                }
                else if (i == 4) position.y = -1; 

                // Index 3 is given no piece, though its delay slot is still counted.
                if(i != 3) {
                    StartCoroutine(SpawnPiece(sTime, position, rep, true));
                }
                i++;
            }
        }

        // Do some calc
        float[] xPlaces = CalcPlaces(1.15f, 3);

        // Gamepices
        {
            int i = 0;
            foreach (string rep in puzzle.GetPossibilities())
            {
                float sTime = startTime + incStart * i;

                Vector3 position = new Vector3(0,0,1);
                position.y = -3; 

                // Possibilities past the third stay at x = 0.
                if(i == 0) position.x = xPlaces[0];
                if(i == 1) position.x = xPlaces[1];
                if(i == 2) position.x = xPlaces[2];

                StartCoroutine(SpawnPiece(sTime, position, rep, false));
                i++;
            }
        }

        // 1.3 seconds, the start delay of index 4.
        return (startTime + incStart * 4);
    }

    public void ClearPieces()
    {
        // first make all GamePieceTags go outside
        Camera c = Camera.main;

        // Target is two units past the right edge, at the launcher's current y and z.
        Vector3 newPos = transform.position;
        newPos.x = c.aspect * c.orthographicSize + 2;

        GameObject[] gameObjects;
        gameObjects = GameObject.FindGameObjectsWithTag("GamePieceTag");
        foreach (GameObject obj in gameObjects)
        {
            GamePieceController gpc = obj.GetComponent<GamePieceController>();
            // Bounds are lifted so the pieces may leave the screen.
            gpc.boundsAreEnforced = false;
            gpc.gotoPos(newPos);
        }

        gameObjects = GameObject.FindGameObjectsWithTag("InfoTag");
        foreach (GameObject obj in gameObjects)
        {
            GamePieceController gpc = obj.GetComponent<GamePieceController>();
            gpc.boundsAreEnforced = false;
            gpc.gotoPos(newPos);
        }

        gameObjects = GameObject.FindGameObjectsWithTag("DropZoneTag");
        // Only the first drop zone found is moved, and at least one must exist.
        GamePieceController gpcc = gameObjects[0].GetComponent<GamePieceController>();
        gpcc.boundsAreEnforced = false;
        gpcc.gotoPos(newPos);
    }

    IEnumerator SpawnPiece(float waitTime, Vector3 pos, string s, bool isFormula)
    {
        yield return new WaitForSeconds(waitTime);

        // Keeps the launcher's off-screen x and takes only the target y.
        Vector3 newPosition = transform.position;
        newPosition.y = pos.y; 
        // Every coroutine sets y right before instantiating, so the shared transform is not left
        // stale between spawns.
        transform.position = newPosition;


        GameObject obj = null;
        bool hasText = false;
        if(isFormula)
        {
            if(s.CompareTo("?") == 0) {
                obj = (GameObject) Instantiate(dropZonePrefab, newPosition, Quaternion.identity);
            } 
            else if(s.CompareTo("+")==0) {
                obj = (GameObject) Instantiate(infoPieceSumPrefab, newPosition, Quaternion.identity);
            } 
            else if(s.CompareTo("-")==0) {
                obj = (GameObject) Instantiate(infoPieceSubPrefab, newPosition, Quaternion.identity);
            } 
            else if(s.CompareTo("*")==0) {
                obj = (GameObject) Instantiate(infoPieceMultiPrefab, newPosition, Quaternion.identity);
            } 
            else if(s.CompareTo("/")==0) {
                obj = (GameObject) Instantiate(infoPieceDiviPrefab, newPosition, Quaternion.identity);
            } 
            else {
                obj = (GameObject) Instantiate(infoPiecePrefab, newPosition, Quaternion.identity);
                hasText = true;
            } 
        } 
        else
        {
            obj = (GameObject) Instantiate(gamePiecePrefab, newPosition, Quaternion.identity);

            Transform textObj = obj.transform.Find("New Text");
            TextMesh tm = textObj.GetComponent<TextMesh>();

            // Longer answers get a smaller font: "1000" loses 25, "100" loses 15 and "12" keeps
            // its size.
            if(s.Length > 3) {
                tm.fontSize -= 25;
            } 
            else if(s.Length > 2) {
                tm.fontSize -= 15;
            }

            tm.text = s;
        }

        if(hasText)
        {
            Transform textObj = obj.transform.Find("New Text");
            TextMesh tm = textObj.GetComponent<TextMesh>();
            tm.text = s;
        }

        GamePieceController gpc = obj.GetComponent<GamePieceController>();
        // Stores the target as originalPos on the piece's controller, then sends the piece there.
        gpc.originalPos = pos;
        gpc.gotoPos(pos);
    }
}
