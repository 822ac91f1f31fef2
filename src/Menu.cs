/*
 * Handles main-menu input each frame. Mouse clicks are turned into world points through uiCam, and
 * the name of the object under the cursor picks an action. Typed characters build up a word in the
 * TextMesh on text. Pressing Enter loads the Main scene when that word is one of a fixed set.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public GameObject guidence;
	public GameObject text;

	private bool firstInput;
	public Camera uiCam;

	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
		    Vector3 wp = uiCam.ScreenToWorldPoint(Input.mousePosition);
		    Vector2 touchPos = new Vector2(wp.x, wp.y);
		    // A zero-length direction returns the collider that covers the click point.
		    RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);

		    if (hit) {
		        // Matching is done by GameObject name, so renaming scene objects breaks these
		        // actions.
		        switch (hit.transform.name) {
		            case "Instructions":
		                Debug.Log("test");
		                guidence.SetActive(true);
		                break;
		            case "credit":
		                Application.LoadLevel("Credit");
		                break;
		            case "QuitGames":
		                Application.Quit();
		                break;
		            case "OK":
		                guidence.SetActive(false);
		                break;
		            default:
		                break;
		        }
		    }
		}
		

		
		// Nothing ever sets firstInput true, so this clear does not run unless the flag is set
		// elsewhere.
		if (firstInput) {
			text.GetComponent<TextMesh> ().text = string.Empty;
			firstInput = false;
		}
		
		// Each character typed this frame is handled in order, so typing "ab" then a backspace
		// leaves "a".
		foreach (char c in Input.inputString)
		{
			if (c == '\b') // has backspace/delete been pressed?
			{
				// Without this guard, Substring would be given a length of -1 on empty text and
				// throw.
				if (text.GetComponent<TextMesh> ().text.Length != 0)
				{
					text.GetComponent<TextMesh> ().text = text.GetComponent<TextMesh> ().text.Substring(0, text.GetComponent<TextMesh> ().text.Length - 1);
				}
			}
			else if ((c == '\n') || (c == '\r')) // enter/return
			{
			    string input = text.GetComponent<TextMesh>().text;
                if (input != string.Empty) {
		            // The match is exact and case-sensitive, so "Play" fails, and the typed text
		            // stays in place.
		            switch (input) {
		                case "play":
		                case "start":
		                case "go":
		                case "mulai":
		                case "hi":
		                    Application.LoadLevel("Main");
		                    break;
		                default:
		                    break;
		            }
                }
			}
			else
			{
				text.GetComponent<TextMesh>().text += c;
			}
		}
	}
}
