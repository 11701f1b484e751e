/*
 * Controls one shared download-progress overlay through static fields, so the static methods reach
 * it from anywhere. Create instantiates the prefab once, caches its slider, texts and the loading
 * and failure panels, and on every call resets it to the loading panel at 0%. SetProgress and
 * Failure switch between the panels, Destroy only hides it, and Retry runs the registered retry
 * actions.
 */
using UnityEngine;
using System;

public class AssetLoadCanvas : MonoBehaviour {
	private static GameObject								_gameObject;
	private static UnityEngine.UI.Slider					_slider;
	private static UnityEngine.UI.Text						_progress;
	private static UnityEngine.UI.Text						_text;
	private static GameObject								_load;
	private static GameObject								_failure;

	/// <summary>
	/// Run by Retry; SetRetryAction replaces it, AddRetryAction appends to it and RemoveRetryAction
	/// clears it.
	/// </summary>
	private static Action									_retryAction;

	private float timer {
		get {
			return 0.5f;
		}
	}
	
	private int textIdx;
	private float count;
	
	private string[] texts = new string[] { "Downloading", "Downloading.", "Downloading..", "Downloading..." };
	
	public static void Create() {
		if (_gameObject == null) {
			var prefab	= Resources.Load<GameObject>("Prefabs/Dialog/AssetLoadCanvas");
			if (prefab == null) {
				return;
			}
			_gameObject = Instantiate(prefab);
			_slider		= _gameObject.GetComponentsInChildren<UnityEngine.UI.Slider>(true)[0];
			_progress	= _gameObject.FindDeep("LoadDialog/Object/Progress").GetComponent<UnityEngine.UI.Text>();
			_text		= _gameObject.FindDeep("LoadDialog/Object/Text").GetComponent<UnityEngine.UI.Text>();
			_load		= _gameObject.FindDeep("AssetLoad/LoadDialog");
			_failure	= _gameObject.FindDeep("AssetLoad/FailureDialog");
		}
		_gameObject.SetActive(true);
		_load.SetActive(true);
		_failure.SetActive(false);
		_progress.text = "0%";
		_slider.value = 0;
	}
	
	public static void SetProgress(float progress) {
		if (_progress == null || _slider == null || _load == null || _failure == null) {
			return;
		}
		
		// Takes a fraction; the cast truncates, so 0.456 shows "45%".
		_progress.text = ((int)(progress * 100)) + "%";
		_slider.value = progress;
		_load.SetActive(true);
		_failure.SetActive(false);
	}
	
	public static void Failure() {
		if (_load == null || _failure == null) {
			return;
		}

		_load.SetActive(false);
		_failure.SetActive(true);
	}
	
	public static void Destroy() {
		if (_gameObject == null) {
			return;
		}
		// Only hidden, so the cached references stay valid for the next Create.
		_gameObject.SetActive(false);
	}

	public void Reboot() {
		Destroy();
		MainManager.LoadScene(null, Scene.Title);
		CityDataManager.open = CityDataManager.Open.None;
	}

	public static void SetRetryAction(Action action) {
		_retryAction = action;
	}

	public static void AddRetryAction(Action action) {
		// Removing first keeps a delegate added twice from running twice.
		_retryAction -= action;
		_retryAction += action;
	}

	public static void RemoveRetryAction() {
		_retryAction = null;
	}

	public void Retry() {
		if (_retryAction != null) {
			_retryAction();
		}
	}
	
	void Update () {
		if (!_gameObject.activeSelf) {
			return;
		}
		
		// Unscaled time keeps the dots moving when Time.timeScale is 0; the text steps every 0.5
		// seconds and wraps after its four states.
		count += Time.unscaledDeltaTime;
		if (count >= timer) {
			textIdx = (textIdx + 1) % texts.Length;
			_text.text = texts[textIdx];
			count = 0;
		}
	}
}
