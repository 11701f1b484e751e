using UnityEngine;

/// <summary>
/// A unit's icon. No icon art ships, so it shows the unit's id and level as text.
/// </summary>
public class CityMonsterIcon : MonoBehaviour {
	[SerializeField]
	private UnityEngine.UI.Text		info;

	public void SetInfo(TblUnitDto _tud) {
		info.text = "ID:" + _tud.unitId.ToString() + "\nLevel:" + _tud.level.ToString();
	}
}
