// Stand-in for UnityEngine's Resources, Time, PlayerPrefs, inspector attributes and main loop:
// only what src/ and its host call. Resources hands back what the host registered under a path,
// PlayerPrefs lives in memory, and one PlayerLoop.Frame call is one frame.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine {
	public static class Resources {
		private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Host side: what the editor would put under Resources/ at that path.</summary>
		public static void Add(string path, Object asset) {
			assets[path] = asset;
		}

		public static T Load<T>(string path) where T : Object {
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset as T : null;
		}
	}

	public static class Time {
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	/// <summary>
	/// The main thread's loop. Awaited work posted to it (a server reply) runs in the next frame,
	/// before Update, on the thread that runs the frames.
	/// </summary>
	public sealed class PlayerLoop : SynchronizationContext {
		private static readonly PlayerLoop main = new PlayerLoop();
		private static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

		public override void Post(SendOrPostCallback callback, object state) {
			posted.Enqueue(() => callback(state));
		}

		/// <summary>One frame of deltaTime seconds; it also makes the calling thread the main thread.</summary>
		public static void Frame(float deltaTime) {
			SetSynchronizationContext(main);
			Time.unscaledDeltaTime = deltaTime;
			Action action;
			while (posted.TryDequeue(out action)) {
				action();
			}
			foreach (var gameObject in GameObject.all.ToArray()) {
				if (gameObject.activeInHierarchy) {
					foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray()) {
						behaviour.Call("Update");
					}
				}
			}
		}
	}
}
