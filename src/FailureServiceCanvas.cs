/*
 * Shows a shared failure dialog that Service raises when a queued request fails; Retry reruns that
 * request and hides the dialog, while Reboot clears the queue and returns to the title scene.
 */
using UnityEngine;

public class FailureServiceCanvas : MonoBehaviour {
	private static GameObject	_gameObject;

	public void Retry() {
		Service.ReloadService();
		_gameObject.SetActive(false);
	}
	
	public void Reboot() {
		Service.RebootService();
		CityDataManager.open = CityDataManager.Open.None;
		if (_gameObject != null) {
			_gameObject.SetActive(false);
		}
	}

	public static void Create() {
		if (_gameObject == null) {
			var prefab = Resources.Load<GameObject>("Prefabs/Dialog/FailureServiceCanvas");
			_gameObject = Instantiate(prefab);
		}
		_gameObject.SetActive(true);
	}
}
