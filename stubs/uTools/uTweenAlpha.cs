// Stand-in for the uTools tween library's alpha tween: it moves alpha from `from` to `to` over
// `duration` seconds of frames (unscaled time) after RePlay. Nothing is drawn.
using UnityEngine;

namespace uTools {
	public enum PlayDirection {
		Forward,
	}

	public class uTweenAlpha : MonoBehaviour {
		public float from;
		public float to = 1;
		public float duration = 0.5f;
		public float alpha;

		private float elapsed;

		public void RePlay(PlayDirection direction) {
			elapsed = 0;
			alpha = from;
		}

		void Update() {
			elapsed += Time.unscaledDeltaTime;
			alpha = from + (to - from) * System.Math.Min(1, elapsed / duration);
		}
	}
}
