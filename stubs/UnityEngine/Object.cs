// Stand-in for UnityEngine's scene objects (Object, GameObject, Component, MonoBehaviour, Transform):
// only the members that src/ and its host call. Instantiate hands back the object it is given;
// SetActive(true) runs OnEnable on the behaviours it turns on; PlayerLoop.Frame runs Update.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static T Instantiate<T>(T original) where T : Object {
			return original;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>Runs the engine message (OnEnable, Update) if the behaviour has one.</summary>
		internal void Call(string message) {
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, null);
			}
		}
	}

	public sealed class Transform : Component, IEnumerable {
		private readonly List<Transform> children = new List<Transform>();
		private Transform _parent;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) {
					_parent.children.Remove(this);
				}
				_parent = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		/// <summary>Walks a path of child names such as "Object/Text"; null if a step is missing.</summary>
		public Transform Find(string path) {
			var found = this;
			foreach (var name in path.Split('/')) {
				found = found.children.Find(c => c.gameObject.name == name);
				if (found == null) {
					return null;
				}
			}
			return found;
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			var found = new List<T>();
			if (includeInactive || activeSelf) {
				found.AddRange(components.OfType<T>());
				foreach (Transform child in transform) {
					found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
				}
			}
			return found.ToArray();
		}

		public void SetActive(bool value) {
			if (activeSelf == value) {
				return;
			}
			activeSelf = value;
			if (value) {
				foreach (var behaviour in GetComponentsInChildren<MonoBehaviour>(false)) {
					behaviour.Call("OnEnable");
				}
			}
		}
	}
}
