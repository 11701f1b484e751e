using UnityEngine;

public static class GameObjectExtensions {
	/// <summary>
	/// The first descendant at any depth that the path, such as "LoadDialog/Object/Progress", leads
	/// to. Null if none.
	/// </summary>
	public static GameObject FindDeep(this GameObject self, string path) {
		var found = self.transform.Find(path);
		if (found != null) {
			return found.gameObject;
		}
		foreach (Transform child in self.transform) {
			var deep = child.gameObject.FindDeep(path);
			if (deep != null) {
				return deep;
			}
		}
		return null;
	}
}
