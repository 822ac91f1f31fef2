/*
 * Runs the main scene: clicks, typed commands, the reply balloon, camera dragging and the ending.
 * Each click is raycast through uiCam for the "cmd", "ok" and "OK" objects and through cam for
 * "player". While the input panel is open, typed keys build the text TextMesh. Enter passes that
 * text and statusPosisi, which HeroLogic keeps current, to CheckInput.CheckItemSelect, with fixed
 * replies used when it returns an empty string. gamePlay stays false until the first popup's "ok"
 * and again after Finish, and it gates clicks and dragging.
 */
using UnityEngine;

public class MainGame : MonoBehaviour {
	public static MainGame now;
	/// <summary>
	/// Names the spot the hero is at or heading to; HeroLogic writes it and CheckItemSelect reads
	/// it.
	/// </summary>
	public string statusPosisi = "chair";

	public Camera cam;
	public Camera uiCam;
	public GameObject text;
	public Animator anim;
	public SpriteRenderer map;
	public Animator animatorInput;
	public Animator animatorBaloonDialog;
	public TextMesh ballonText;
	public GameObject itemKayu;
	public GameObject itemKorek;
	public GameObject popUpFinish;

	/// <summary>
	/// Updated on every dragged frame, so GestureInput pans by the movement since the previous
	/// frame only.
	/// </summary>
	private Vector3 lastClickPos = Vector3.zero;
	/// <summary>
	/// Corners of the map's world bounds, filled in Start with z left at 0; GestureInput clamps the
	/// view to them.
	/// </summary>
	private Vector3 posSudutAtasKiri;
	private Vector3 posSudutAtasKanan;
	private Vector3 posSudutBawahKiri;
	private Vector3 posSudutBawahKanan;
	private bool popUp1 = true;
	public GameObject popUp1Obj;
	CheckInput checkInput;
	public bool haveKayu;
	public bool haveKorek;
	public bool kayuInPerapian;
	public GameObject kayuDiTungku;
	public GameObject apiDiTungku;
	public GameObject me;
	public GameObject meSit;
	bool inputUpdate;
	bool firstInput;
	bool ballonIsOpen;
	bool gamePlay;
	public bool finish;

	void Awake(){
		now = this;
	}
	void Start () {
		checkInput = new CheckInput();
		posSudutAtasKiri.x = map.bounds.min.x;
		posSudutAtasKiri.y = map.bounds.max.y;

		posSudutAtasKanan.x = map.bounds.max.x;
		posSudutAtasKanan.y = map.bounds.max.y;

		posSudutBawahKanan.x = map.bounds.max.x;
		posSudutBawahKanan.y = map.bounds.min.y;

		posSudutBawahKiri.x = map.bounds.min.x;
		posSudutBawahKiri.y = map.bounds.min.y;
	}
	/// <summary>
	/// Like every balloon here, it cancels any pending close first so an older timer cannot shut
	/// the new text before its 5 seconds.
	/// </summary>
	void Quest(){
		ballonText.text = checkInput.RandomQuestShut ();
		animatorBaloonDialog.Play ("dialogBallon_in");
		ballonIsOpen = true;
		CancelInvoke ("CloseBallon");
		Invoke ("CloseBallon", 5f);
	}

	public void GetKorek(){
		itemKorek.SetActive (true);
		haveKorek = true;
	}
	/// <summary>
	/// Giving up itemKorek activates apiDiTungku; LoseKayu likewise activates kayuDiTungku and sets
	/// kayuInPerapian.
	/// </summary>
	public void LoseKorek(){
		itemKorek.SetActive (false);
		haveKorek = false;
		apiDiTungku.SetActive (true);
	}
	public void GetKayu(){
		itemKayu.SetActive (true);
		haveKayu = true;
	}
	public void LoseKayu(){
		itemKayu.SetActive (false);
		haveKayu = false;
		kayuDiTungku.SetActive (true);
		kayuInPerapian = true;
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			lastClickPos = Input.mousePosition;
			Vector2 pos = uiCam.ScreenToWorldPoint (Input.mousePosition);
			// A zero direction with zero distance makes this a point test that hits the collider
			// under the cursor in uiCam's world space.
			RaycastHit2D hit = Physics2D.Raycast (pos, Vector2.zero, 0);
			if (hit && gamePlay == true && finish != true) {

				switch (hit.transform.name) {
				case "cmd":
					animatorInput.Play ("input_in");
					inputUpdate = true;
					firstInput = true;
					if (ballonIsOpen) {
						CloseBallon ();
					}
					break;
				}
			}
			// A separate ray through the main camera, so one click can hit both a UI object and
			// the player.
			Vector2 posCam = cam.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit2D hitCam = Physics2D.Raycast (posCam, Vector2.zero, 0);
			if (hitCam && gamePlay == true) {
				print ("ya");
				switch (hitCam.transform.name) {
				case "player":
					Quest ();
					break;
				}
			}
			// This runs while gamePlay is still false, which the two blocks above require;
			// clicking "ok" starts play and shows a quest.
			if (hit && popUp1 == true) {
				switch (hit.transform.name) {
				case "ok":
					Quest ();
					popUp1 = false;
					gamePlay = true;
					popUp1Obj.SetActive (false);
					break;
				}
			}
			if (hit && finish == true) {
				switch (hit.transform.name) {
				case "OK":
					Application.LoadLevel ("Menu");
					break;
				}
			}
		}
		if (inputUpdate == true) {
			if (firstInput == true) {
				// Opening the panel clears the previous text once, on the first frame after "cmd".
				text.GetComponent<TextMesh> ().text = string.Empty;
				firstInput = false;
			}
			string input = Input.inputString;
			foreach (char letter in input) {
				if (letter == '\b') {
					// The length check keeps Substring from getting a negative length on empty
					// text.
					if (text.GetComponent<TextMesh> ().text.Length != 0) {
						text.GetComponent<TextMesh> ().text = text.GetComponent<TextMesh> ().text.Substring (0, text.GetComponent<TextMesh> ().text.Length - 1);
					}
				} else if ((letter == '\n') || (letter == '\r')) {
					animatorInput.Play ("input_out");
					string result = checkInput.CheckItemSelect (text.GetComponent<TextMesh> ().text, statusPosisi);
					if (result == string.Empty) {
						string reply = "The hell you're \n talking about?";
						// Matching is exact and case-sensitive on the whole text, and anything
						// unmatched keeps the default reply; "where’s your wife" matches only with
						// the curly apostrophe.
						switch (text.GetComponent<TextMesh> ().text) {
						case "hi":
							reply = "go 'hi' yourself!";
							break;
						case "how old are you":
							reply = "As old as my tongue, a \n little older than my teeth";
							break;
						case "your age":
							reply = "As old as my tongue, a \n little older than my teeth";
							break;
						case "age":
							reply = "As old as my tongue, a \n little older than my teeth";
							break;
						case "are you old":
							reply = "As old as my tongue, a \n little older than my teeth";
							break;
						case "your name":
							reply = "old man!";
							break;
						case "name":
							reply = "old man!";
							break;
						case "where are you from":
							reply = "Somewhere far, \n somewhere near, \n somewhere there";
							break;
						case "where are you":
							reply = "Somewhere far, \n somewhere near, \n somewhere there";
							break;
						case "your origins":
							reply = "Somewhere far, \n somewhere near, \n somewhere there";
							break;
						case "where’s your wife":
							reply = "It’s a long time ago";
							break;
						case "do you have a wife":
							reply = "It’s a long time ago";
							break;
						case "are you married":
							reply = "It’s a long time ago";
							break;
						case "help":
							reply = "It’s a long time ago";
							break;
						case "what should I do":
							reply = "It’s a long time ago";
							break;
						case "objectives":
							reply = "It’s a long time ago";
							break;
						case "quest":
							reply = "It’s a long time ago";
							break;
						case "help me":
							reply = "It’s a long time ago";
							break;
						case "marry me":
							reply = "It’s a long time ago";
							break;
						case "will you marry me":
							reply = "It’s a long time ago";
							break;
						case "fuck you":
							reply = "NMFP. IDGAF";
							break;
						case "fuck off":
							reply = "NMFP. IDGAF";
							break;
						case "fuck":
							reply = "NMFP. IDGAF";
							break;
						case "shit":
							reply = "NMFP. IDGAF";
							break;
						case "old fossil":
							reply = "NMFP. IDGAF";
							break;
						case "old fart":
							reply = "NMFP. IDGAF";
							break;
						case "motherfucker":
							reply = "NMFP. IDGAF";
							break;
						case "die":
							reply = "NMFP. IDGAF";
							break;
						case "go die":
							reply = "NMFP. IDGAF";
							break;
						case "cunt":
							reply = "NMFP. IDGAF";
							break;
						case "kill yourself":
							reply = "NMFP. IDGAF";
							break;
						case "suicide":
							reply = "Bah.";
							anim.Play ("die");
							break;
						}
						ballonText.text = reply;
						animatorBaloonDialog.Play ("dialogBallon_in");
						ballonIsOpen = true;
						// Each reply drops the close still pending from an earlier balloon and
						// schedules its own after 5 seconds.
						CancelInvoke ("CloseBallon");
						Invoke ("CloseBallon", 5f);
					} else {
						ballonText.text = result;
						animatorBaloonDialog.Play ("dialogBallon_in");
						ballonIsOpen = true;
						CancelInvoke ("CloseBallon");
						Invoke ("CloseBallon", 5f);
					}
					// Enter closes the input, so later frames stop reading keys until "cmd" is
					// clicked again.
					inputUpdate = false;
				} else {
					text.GetComponent<TextMesh> ().text += letter;
				}
			}
		}
		GestureInput ();
	}
	/// <summary>
	/// Starts the ending by sending the hero home; HeroLogic calls FinishStep2 when a path ends
	/// while finish is set.
	/// </summary>
	public void FinishStep1(){
		HeroLogic.now.ToBase ();
	}
	/// <summary>
	/// Swaps me for meSit, then shows the finish popup 3 seconds later through ReadyToFinish and
	/// Finish.
	/// </summary>
	public void FinishStep2(){
		me.SetActive (false);
		meSit.SetActive (true);

		ReadyToFinish ();

	}
	public void ReadyToFinish(){
		Invoke ("Finish",3f);
	}
	/// <summary>
	/// Setting finish and clearing gamePlay stop the cmd button, player clicks and dragging,
	/// leaving only "OK" active.
	/// </summary>
	void Finish(){
		finish = true;
		gamePlay = false;
		popUpFinish.SetActive (true);
	}
	/// <summary>
	/// The ballonIsOpen guard stops a timer that fires after a "cmd" click closed the balloon from
	/// replaying the out animation.
	/// </summary>
	void CloseBallon(){
		if (ballonIsOpen) {
			animatorBaloonDialog.Play ("dialogBallon_out");
			ballonIsOpen = false;
		}
	}
	/// <summary>
	/// While only the left button is held, the camera moves against the mouse at 0.007 world units
	/// per pixel. For example, 100 pixels to the right shifts it 0.7 units left, so the map follows
	/// the cursor.
	/// </summary>
	void GestureInput(){
		if (Input.GetMouseButton (0) && !Input.GetMouseButton(1) && gamePlay==true) {
			if (Input.mousePosition.x > lastClickPos.x) {
				float jarak;
				jarak = Input.mousePosition.x - lastClickPos.x;
				cam.transform.position = new Vector3 (cam.transform.position.x-(jarak*0.007f), cam.transform.position.y, cam.transform.position.z);
				// The camera is moving left here, so only the left edge can pass the map; adding
				// the overshoot back snaps that edge onto the map's min x.
				if (cam.ViewportToWorldPoint (new Vector3(0f, 1f, 0f)).x < posSudutAtasKiri.x) {
					cam.transform.position = new Vector3 (cam.transform.position.x + (posSudutAtasKiri.x - cam.ViewportToWorldPoint(new Vector3(0f, 1f, 0f)).x), cam.transform.position.y, cam.transform.position.z);
				}
				lastClickPos.x = Input.mousePosition.x;
			} else if (Input.mousePosition.x < lastClickPos.x) {
				float jarak;
				jarak = Input.mousePosition.x - lastClickPos.x;
				cam.transform.position = new Vector3 (cam.transform.position.x-(jarak*0.007f), cam.transform.position.y, cam.transform.position.z);
				if (cam.ViewportToWorldPoint (new Vector3 (1f, 1f, 0f)).x > posSudutAtasKanan.x) {
					cam.transform.position = new Vector3 (cam.transform.position.x + (posSudutAtasKanan.x - cam.ViewportToWorldPoint(new Vector3(1f, 1f, 0f)).x), cam.transform.position.y, cam.transform.position.z);
				}
				lastClickPos.x = Input.mousePosition.x;
			}
			// Vertically the same rule holds: dragging up lowers the camera and clamps the bottom
			// edge to min y, and dragging down clamps the top edge to max y.
			if (Input.mousePosition.y > lastClickPos.y) {
				float jarak;
				jarak = Input.mousePosition.y - lastClickPos.y;
				cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y -(jarak*0.007f), cam.transform.position.z);
				if (cam.ViewportToWorldPoint (new Vector3(1f, 0f, 0f)).y < posSudutBawahKanan.y) {
					cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y + (posSudutBawahKanan.y - cam.ViewportToWorldPoint(new Vector3(1f, 0f, 0f)).y), cam.transform.position.z);
				}
				lastClickPos.y = Input.mousePosition.y;
			} else if (Input.mousePosition.y < lastClickPos.y) {
				float jarak;
				jarak = Input.mousePosition.y - lastClickPos.y;
				cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y -(jarak*0.007f), cam.transform.position.z);
				if (cam.ViewportToWorldPoint (new Vector3 (1f, 1f, 0f)).y > posSudutAtasKanan.y) {
					cam.transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y + (posSudutAtasKanan.y - cam.ViewportToWorldPoint(new Vector3(1f, 1f, 0f)).y), cam.transform.position.z);
				}
				lastClickPos.y = Input.mousePosition.y;
			}
		}
	}
}
