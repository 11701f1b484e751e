using UnityEngine;

/// <summary>
/// Base of dialogs. A dialog fills itself in Initialize each time it is shown.
/// </summary>
public class DialogPosition : MonoBehaviour {
	public virtual void Initialize() {
	}

	public virtual void CreatePrefab() {
	}

	protected virtual void OnEnable() {
		Initialize();
	}
}
