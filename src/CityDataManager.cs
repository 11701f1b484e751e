/// <summary>
/// Master data and city state shared between scenes.
/// </summary>
public static class CityDataManager {
	public enum Open {
		None,
	}

	public static Open			open;
	public static MstQuest		mstQuest;
	public static MstUnit		mstUnit;

	/// <summary>
	/// The master unit with that base id, or null when none matches or no master units are loaded.
	/// </summary>
	public static MstUnitDto LoadMstUnitFromBaseId(int _baseId) {
		if (mstUnit == null || mstUnit.list == null) {
			return null;
		}
		for (int i = 0, j = mstUnit.list.Count; i < j; i++) {
			if (mstUnit.list[i].baseId == _baseId) {
				return mstUnit.list[i];
			}
		}
		return null;
	}
}
