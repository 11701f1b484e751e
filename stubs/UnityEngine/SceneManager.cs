// Stand-in for UnityEngine.SceneManagement.SceneManager: no scene is built; it keeps the name of
// the scene last loaded, for the host to read.
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string loadedScene { get; private set; }

		public static void LoadScene(string sceneName) {
			loadedScene = sceneName;
		}
	}
}
