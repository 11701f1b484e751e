/*
 * Shared loading overlay that Service shows around requests made with progress set; Create
 * instantiates it once and on each call restarts its alpha fade from 0 to 1, while Destroy only
 * hides it.
 */
using UnityEngine;
using uTools;

public class LoadingServiceCanvas : MonoBehaviour {
	private static GameObject	_gameObject;
	private static uTweenAlpha	tween;

	public static void Create() {
		if (_gameObject == null) {
			var prefab = Resources.Load<GameObject>("Prefabs/Dialog/LoadingServiceCanvas");
			if (prefab == null) {
				return;
			}
			_gameObject = Instantiate(prefab);
			tween = _gameObject.GetComponentsInChildren<uTweenAlpha>(true)[0];
		}
		_gameObject.SetActive(true);
		tween.from = 0;
		tween.to = 1;
		tween.RePlay(PlayDirection.Forward);
	}
	
	public static void Destroy() {
		if (_gameObject == null) {
			return;
		}
		_gameObject.SetActive(false);
	}
}
