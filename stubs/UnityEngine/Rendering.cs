// Stand-in for the Unity engine: cameras, renderers, text meshes and animators, with no drawing.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Orthographic: orthographicSize is half the view's height in world units, and the view is
	/// centred on the camera's position.
	/// </summary>
	public class Camera : Component {
		public float orthographicSize = 5f;
		public int pixelWidth = 800;
		public int pixelHeight = 600;

		float halfWidth { get { return orthographicSize * pixelWidth / pixelHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
		}
		public Vector3 ViewportToWorldPoint(Vector3 position) {
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x * 2f - 1f) * halfWidth, centre.y + (position.y * 2f - 1f) * orthographicSize, centre.z + position.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 centre = transform.position;
			return new Vector3(((position.x - centre.x) / halfWidth + 1f) / 2f * pixelWidth, ((position.y - centre.y) / orthographicSize + 1f) / 2f * pixelHeight, position.z - centre.z);
		}
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
		public int sortingOrder;
		// The size of the art, centred on the transform; blank placeholder art has only this.
		public Vector3 size;

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class SpriteRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	/// <summary>
	/// Records the state played. A state may carry an animation event: its method is sent to the
	/// components of the animator's object once the state has played that long.
	/// </summary>
	public class Animator : Component {
		readonly Dictionary<string, KeyValuePair<string, float>> events = new Dictionary<string, KeyValuePair<string, float>>();
		float stateTime;
		bool eventSent;

		public string state { get; private set; }

		public void AddEvent(string stateName, string methodName, float time) {
			events[stateName] = new KeyValuePair<string, float>(methodName, time);
		}
		public void Play(string stateName) {
			state = stateName;
			stateTime = 0f;
			eventSent = false;
		}
		internal void Advance(float deltaTime) {
			stateTime += deltaTime;
			KeyValuePair<string, float> animationEvent;
			if (!eventSent && state != null && events.TryGetValue(state, out animationEvent) && stateTime >= animationEvent.Value) {
				eventSent = true;
				gameObject.SendMessage(animationEvent.Key);
			}
		}
	}
}
