// Stand-in for the Unity engine: game objects, components and the messages the engine sends them by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		readonly GameObject parent;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		// A child of an inactive object counts as inactive.
		public bool activeInHierarchy {
			get { return active && (parent == null || parent.activeInHierarchy); }
		}
		public void SetActive(bool value) {
			active = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
		internal void SendMessage(string methodName) {
			foreach (Component component in components.ToArray()) {
				component.Call(methodName);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		// Calls a method without parameters by name, private ones included, as Unity does; what it
		// throws is logged, as Unity's console shows it, and the caller goes on.
		internal void Call(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(this, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Invocation { target = this, methodName = methodName, due = Time.time + time });
		}
		public void CancelInvoke(string methodName) {
			Engine.invokes.RemoveAll(invocation => invocation.target == this && invocation.methodName == methodName);
		}
		public static void print(object message) {
			Debug.Log(message);
		}
	}
}
