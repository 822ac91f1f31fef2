// The start: does the Unity editor's and engine's part. It builds the scenes in code with blank
// placeholder art, sets the scripts' public fields, runs frames on typed commands and prints the
// screen as text after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// What a UI button's OnClick plays in Unity: the start calls its action when the button is clicked.
/// </summary>
public class OnClick : MonoBehaviour {
	/// <summary>
	/// Click invokes this once, after the frame in which the press lands and before the release
	/// frame, so any Update that polls the mouse sees the press first.
	/// </summary>
	public Action action;
}

public static class Player {
	/// <summary>
	/// Each frame advances game time by 1/30 s, so "wait 5.5" runs Math.Round(5.5 * 30) = 165
	/// frames.
	/// </summary>
	const float FrameTime = 1f / 30f;
	/// <summary>
	/// A drag is 12 frames: one press frame, these 10 moves, and one release frame.
	/// </summary>
	const int DragFrames = 10;
	const string Usage = "usage: click NAME | drag DX DY | type TEXT | enter | backspace | wait SECONDS";
	// The interface lies apart from the room, where only uiCam sees it.
	const float InterfaceX = 100f;
	/// <summary>
	/// The walking line through the room; a spot that lies on it needs no middle waypoint.
	/// </summary>
	const float Floor = -2.5f;

	/// <summary>
	/// The start's screen is printed first, then one screen or message per input line, until the
	/// game quits or input ends.
	/// </summary>
	public static void Main() {
		Console.WriteLine(Start());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Command(line));
		}
	}

	/// <summary>
	/// The builders must be registered before Begin, because Load looks up the builder by the
	/// scene's name; Begin also clears quit, the log and any held button.
	/// </summary>
	public static string Start() {
		Engine.Register("Menu", BuildMenu);
		Engine.Register("Credit", BuildCredit);
		Engine.Register("Main", BuildMain);
		Engine.Begin("Menu");
		return Screen();
	}

	public static string Command(string line) {
		// The limit of 2 keeps everything after the first space as one argument, so "type your
		// name" types the whole phrase in a single frame.
		string[] words = line.Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : string.Empty;
		string[] numbers = argument.Split(' ');
		float x, y;
		switch (words[0]) {
		case "click":
			// Click gives null on success, which shows the screen; a failure message comes back
			// alone, with no frame run.
			return Click(argument) ?? Screen();
		case "drag":
			if (numbers.Length != 2 || !Number(numbers[0], out x) || !Number(numbers[1], out y)) {
				return Usage;
			}
			Drag(x, y);
			break;
		case "type":
			Frame(argument);
			break;
		case "enter":
			// Enter and backspace arrive as the characters Unity's inputString uses for them.
			Frame("\n");
			break;
		case "backspace":
			Frame("\b");
			break;
		case "wait":
			if (!Number(argument, out x)) {
				return Usage;
			}
			// Zero or negative seconds run no frames but still return the screen; the loop also
			// stops as soon as a frame quits the game.
			for (int i = (int)Math.Round(x / FrameTime); i > 0 && !Engine.quit; i--) {
				Frame(string.Empty);
			}
			break;
		default:
			return Usage;
		}
		return Screen();
	}

	static bool Number(string text, out float value) {
		// The invariant culture makes "0.3" parse the same on every machine locale.
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Frame(string typed) {
		// The engine empties inputString at the end of the step, so typed text lasts exactly one
		// frame.
		Input.inputString = typed;
		Engine.Step(FrameTime);
	}

	// Presses and releases the left button over the named object, through the camera that shows it.
	static string Click(string name) {
		// Names are matched exactly and case matters, so "ok" and "OK" in the room are different
		// buttons; the first active match in creation order wins.
		GameObject target = Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		if (target == null) {
			return "no object named " + name + " is shown";
		}
		// Cameras are tried in creation order. Only the object's centre is tested, not its size:
		// with orthographicSize 3 at 800x600 a camera sees 8 by 6 world units, so the room camera
		// at x 0 sees -4 to 4, and the interface at x 100 falls only in uiCam.
		foreach (Camera camera in Engine.Active<Camera>()) {
			Vector3 screen = camera.WorldToScreenPoint(target.transform.position);
			if (screen.x >= 0f && screen.x <= camera.pixelWidth && screen.y >= 0f && screen.y <= camera.pixelHeight) {
				Input.mousePosition = screen;
				Input.Press();
				Frame(string.Empty);
				OnClick button = target.GetComponent<OnClick>();
				if (button != null) {
					button.action();
				}
				Input.Release();
				Frame(string.Empty);
				return null;
			}
		}
		return name + " is out of every camera's view";
	}

	// Holds the left button at the middle of the screen and moves it over several frames.
	static void Drag(float dx, float dy) {
		// (400, 300) is the centre of the 800x600 screen; "drag 200 0" moves the pointer to 420,
		// 440 … 600 across the 10 frames.
		Vector3 start = new Vector3(400f, 300f, 0f);
		Input.mousePosition = start;
		Input.Press();
		Frame(string.Empty);
		for (int i = 1; i <= DragFrames; i++) {
			Input.mousePosition = new Vector3(start.x + dx * i / DragFrames, start.y + dy * i / DragFrames, 0f);
			Frame(string.Empty);
		}
		Input.Release();
		Frame(string.Empty);
	}

	static string Screen() {
		// Lists, in creation order, every active object that shows text, a sprite or an animator
		// state, then the player's and the room camera's positions, then the log.
		StringBuilder screen = new StringBuilder("== " + Engine.scene + " ==\n");
		foreach (GameObject shown in Engine.objects) {
			TextMesh text = shown.GetComponent<TextMesh>();
			Animator animator = shown.GetComponent<Animator>();
			Renderer renderer = shown.GetComponent<Renderer>();
			// Newlines in text are written as \n so each object stays on one line of the screen.
			string shows = (text != null ? " \"" + text.text.Replace("\n", "\\n") + "\"" : string.Empty)
				+ (renderer is SpriteRenderer ? " sprite" : string.Empty)
				+ (animator != null && animator.state != null ? " state " + animator.state : string.Empty);
			if (!shown.activeInHierarchy || shows.Length == 0) {
				continue;
			}
			screen.Append(shown.name + shows);
			// A layer is printed only when it differs from the renderer's defaults.
			if (renderer != null && (renderer.sortingLayerName != "Default" || renderer.sortingOrder != 0)) {
				screen.Append(" layer " + renderer.sortingLayerName + " order " + renderer.sortingOrder);
			}
			screen.Append('\n');
		}
		foreach (GameObject placed in Engine.objects) {
			if (placed.name == "player") {
				// The player is reported whether or not he is active; a negative x scale counts as
				// facing right.
				screen.Append("player at " + placed.transform.position + (placed.transform.localScale.x < 0f ? " facing right\n" : " facing left\n"));
			} else if (placed.name == "cam") {
				screen.Append("cam at " + placed.transform.position + "\n");
			}
		}
		foreach (string message in Engine.log) {
			screen.Append("log: " + message + "\n");
		}
		// Clearing the log here means each message is printed once, on the first screen after it
		// was logged.
		Engine.log.Clear();
		if (Engine.quit) {
			screen.Append("the game has quit\n");
		}
		return screen.ToString().TrimEnd('\n');
	}

	static GameObject Place(string name, float x, float y, GameObject parent = null) {
		// Positions are world positions; in this engine a parent affects only whether its children
		// count as active.
		GameObject placed = new GameObject(name, parent);
		placed.transform.position = new Vector3(x, y, 0f);
		return placed;
	}

	static GameObject Sprite(string name, float x, float y, float width, float height, GameObject parent = null) {
		GameObject sprite = Place(name, x, y, parent);
		sprite.AddComponent<SpriteRenderer>().size = new Vector3(width, height, 0f);
		return sprite;
	}

	static GameObject Button(string name, float x, float y, float width, float height, GameObject parent = null) {
		GameObject button = Sprite(name, x, y, width, height, parent);
		// The collider matches the sprite's size, so the point raycast hits anywhere over the
		// drawn area.
		button.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return button;
	}

	static TextMesh Text(string name, float x, float y, GameObject parent = null) {
		GameObject text = Place(name, x, y, parent);
		// A plain Renderer, not a SpriteRenderer, carries the sorting layer and order without the
		// screen listing the text as a sprite.
		text.AddComponent<Renderer>();
		return text.AddComponent<TextMesh>();
	}

	static void Sort(TextMesh text, string layer, int order) {
		// The fields are filled before the scene's first Wake, so the component has them when its
		// Awake and Start run.
		TextSorting sorting = text.gameObject.AddComponent<TextSorting>();
		sorting.NameLayer = layer;
		sorting.numberLayer = order;
	}

	static Camera NewCamera(string name, float x) {
		GameObject camera = Place(name, x, 0f);
		// Setting z through the field works because Transform.position is a field, not a property;
		// at -10 the camera sits in front of the art at z 0.
		camera.transform.position.z = -10f;
		Camera view = camera.AddComponent<Camera>();
		view.orthographicSize = 3f;
		return view;
	}

	static void BuildMenu() {
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.uiCam = NewCamera("uiCam", 0f);
		menu.text = Text("text", 0f, 1.5f).gameObject;
		menu.guidence = Sprite("guidence", 0f, 1f, 6f, 3f);
		// OK is a child of the guidance panel, so hiding the panel hides it too.
		Button("OK", 0f, -0.4f, 1f, 0.6f, menu.guidence);
		menu.guidence.SetActive(false);
		Button("Instructions", -2.5f, -1.5f, 1.6f, 0.6f);
		Button("credit", 0f, -1.5f, 1.6f, 0.6f);
		Button("QuitGames", 2.5f, -1.5f, 1.6f, 0.6f);
	}

	static void BuildCredit() {
		NewCamera("uiCam", 0f);
		Credit credit = new GameObject("Credit").AddComponent<Credit>();
		// Only this Back button carries an OnClick action.
		Button("Back", 0f, -2f, 1.6f, 0.6f).AddComponent<OnClick>().action = credit.Back;
	}

	// Waypoints from beside the chair to a spot in the room, by way of the floor below it.
	static GameObject[] Waypoints(string spot, float x, float y) {
		// For "laci" at (4, -2) this gives laci_1 (-2, -2.5), laci_2 (4, -2.5) and laci (4, -2);
		// "kayu" at (-6, -2.5) skips the middle point and gives two waypoints.
		List<GameObject> points = new List<GameObject> { Place(spot + "_1", -2f, Floor) };
		if (y != Floor) {
			points.Add(Place(spot + "_2", x, Floor));
		}
		points.Add(Place(spot, x, y));
		return points.ToArray();
	}

	static void BuildMain() {
		MainGame game = new GameObject("MainGame").AddComponent<MainGame>();
		game.cam = NewCamera("cam", 0f);
		game.uiCam = NewCamera("uiCam", InterfaceX);
		game.map = Sprite("map", 0f, 0f, 16f, 10f).GetComponent<SpriteRenderer>();

		game.me = Button("player", -3f, -1.5f, 1f, 2f);
		game.anim = game.me.AddComponent<Animator>();
		// Two seconds after the "die" state starts, Exit is sent to every component of the player
		// object.
		game.anim.AddEvent("die", "Exit", 2f);
		game.anim.Play("Char_idle");
		game.me.AddComponent<charAnim>();
		HeroLogic hero = game.me.AddComponent<HeroLogic>();
		hero.anim = game.anim;
		hero.speed = 2f;
		game.meSit = Sprite("meSit", -3f, -1.5f, 1f, 1.5f);
		game.meSit.SetActive(false);

		// As a child of the player, the balloon is hidden whenever the player is.
		GameObject balloon = Sprite("balloon", -3f, 0.5f, 3f, 1.5f, game.me);
		game.animatorBaloonDialog = balloon.AddComponent<Animator>();
		game.ballonText = Text("balloonText", -3f, 0.5f, balloon);
		Sort(game.ballonText, "Balloon", 5);
		hero.bllonText = game.ballonText.gameObject;

		Path path = new GameObject("Path").AddComponent<Path>();
		path.arrayPath_laci = Waypoints("laci", 4f, -2f);
		path.arrayPath_door = Waypoints("door", 7f, -1f);
		path.arrayPath_kayu = Waypoints("kayu", -6f, Floor);
		path.arrayPath_perapian = Waypoints("perapian", 1f, -1.5f);
		path.arrayPath_tongkat = Waypoints("tongkat", -7f, -1f);
		path.arrayPath_ranting = Waypoints("ranting", 5.5f, -3f);
		path.arrayPath_boxkayu = Waypoints("boxkayu", -5f, -3.5f);
		path.arrayPath_pohon = Waypoints("pohon", 2.5f, -1f);
		path.arrayPath_kumpulanDaun = Waypoints("kumpulanDaun", 6f, -3.5f);
		path.arrayPath_sampah = Waypoints("sampah", -7f, -3.5f);
		path.arrayPath_rumput = Waypoints("rumput", 6.5f, -4f);
		path.arrayPath_batu = Waypoints("batu", -4f, -4f);
		path.arrayPath_jendela = Waypoints("jendela", -1f, -1.5f);
		path.arrayPath_meja = Waypoints("meja", 3f, Floor);
		path.tungkuPerapian = Waypoints("tungkuPerapian", 1f, -1f);
		path.gantunganBaju = Waypoints("gantunganBaju", -6.5f, -1f);
		path.vasBunga = Waypoints("vasBunga", 3f, -1.5f);

		game.kayuDiTungku = Sprite("kayuDiTungku", 1f, -1f, 1f, 0.5f);
		game.kayuDiTungku.SetActive(false);
		game.apiDiTungku = Sprite("apiDiTungku", 1f, -0.8f, 1f, 1f);
		game.apiDiTungku.SetActive(false);

		GameObject commandBox = Sprite("commandBox", InterfaceX, -2.5f, 5f, 0.8f);
		game.animatorInput = commandBox.AddComponent<Animator>();
		TextMesh command = Text("text", InterfaceX, -2.5f, commandBox);
		Sort(command, "Interface", 3);
		game.text = command.gameObject;
		// Placed at x 103.3, y 2.5, which is inside the interface camera's view of x 96 to 104 and
		// y -3 to 3.
		Button("cmd", InterfaceX + 3.3f, 2.5f, 1.2f, 0.8f);
		game.itemKorek = Sprite("itemKorek", InterfaceX - 3.3f, 2.5f, 0.8f, 0.8f);
		game.itemKorek.SetActive(false);
		game.itemKayu = Sprite("itemKayu", InterfaceX - 2.3f, 2.5f, 0.8f, 0.8f);
		game.itemKayu.SetActive(false);

		game.popUp1Obj = Sprite("popUp1", InterfaceX, 0.5f, 5f, 3f);
		// Lower-case "ok" closes the opening popup; the finish popup's button is "OK", so Click
		// can tell them apart.
		Button("ok", InterfaceX, -0.5f, 1f, 0.6f, game.popUp1Obj);
		game.popUpFinish = Sprite("popUpFinish", InterfaceX, 0.5f, 5f, 3f);
		Button("OK", InterfaceX, -0.5f, 1f, 0.6f, game.popUpFinish);
		game.popUpFinish.SetActive(false);
	}
}
