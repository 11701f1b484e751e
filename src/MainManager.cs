using System;
using UnityEngine.SceneManagement;

public static class MainManager {
	private static Scene	_scene;

	/// <summary>
	/// The scene that was left by the last LoadScene.
	/// </summary>
	public static Scene LastScene { get; private set; }

	public static void LoadScene(Action callback, Scene scene) {
		LastScene = _scene;
		_scene = scene;
		SceneManager.LoadScene(scene.ToString());
		if (callback != null) {
			callback();
		}
	}
}
