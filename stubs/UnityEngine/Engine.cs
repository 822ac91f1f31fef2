// Stand-in for the Unity engine: the frame loop, scene loading and the engine's static services.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The engine's part that the start drives: scenes are built by the builder registered under
	/// their name, and each Step runs one frame.
	/// </summary>
	public static class Engine {
		internal struct Invocation {
			public MonoBehaviour target;
			public string methodName;
			public float due;
		}
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string levelToLoad;

		public static string scene { get; private set; }
		public static bool quit { get; internal set; }

		public static void Register(string sceneName, Action build) {
			builders[sceneName] = build;
		}
		public static void Begin(string sceneName) {
			quit = false;
			log.Clear();
			Input.Release();
			Load(sceneName);
		}
		static void Load(string sceneName) {
			objects.Clear();
			invokes.Clear();
			levelToLoad = null;
			scene = sceneName;
			builders[sceneName]();
			Wake();
		}
		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Wake();
			foreach (MonoBehaviour script in Active<MonoBehaviour>()) {
				if (script.gameObject.activeInHierarchy) {
					script.Call("Update");
				}
			}
			foreach (Invocation invocation in invokes.ToArray()) {
				if (invocation.due <= Time.time && invokes.Remove(invocation)) {
					invocation.target.Call(invocation.methodName);
				}
			}
			foreach (Animator animator in Active<Animator>()) {
				animator.Advance(deltaTime);
			}
			Input.EndFrame();
			if (levelToLoad != null) {
				Load(levelToLoad);
			}
		}
		// Awake, then Start, once for each script of an active object.
		static void Wake() {
			List<MonoBehaviour> scripts = Active<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts) {
				if (!script.awoken) {
					script.awoken = true;
					script.Call("Awake");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					script.Call("Start");
				}
			}
		}
		public static List<T> Active<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject gameObject in objects.ToArray()) {
				if (gameObject.activeInHierarchy) {
					foreach (Component component in gameObject.components) {
						if (component is T wanted) {
							found.Add(wanted);
						}
					}
				}
			}
			return found;
		}
	}

	public static class Application {
		// The scene is swapped at the end of the frame, as Unity does.
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}
		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	/// <summary>
	/// Set by the start before each frame: a press shows in GetMouseButtonDown for that frame only,
	/// and inputString holds only that frame's characters.
	/// </summary>
	public static class Input {
		static bool held;
		static bool pressed;

		public static Vector3 mousePosition { get; set; }
		public static string inputString { get; set; } = string.Empty;

		public static void Press() {
			pressed = !held;
			held = true;
		}
		public static void Release() {
			held = false;
			pressed = false;
		}
		public static bool GetMouseButtonDown(int button) {
			return button == 0 && pressed;
		}
		public static bool GetMouseButton(int button) {
			return button == 0 && held;
		}
		internal static void EndFrame() {
			pressed = false;
			inputString = string.Empty;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Engine.log.Add(message == null ? "Null" : message.ToString());
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
