/*
 * Describes an item gain by type, id and volume, built empty, from fields, from a stored item or
 * from a string.
 */
using System;

public class ItemAddData : CommonJoExtentions {
	public int		type;
	public int		id;
	public int		volume;
	public int		beforeChangeId;

	public ItemAddData() {

	}

	/// <summary>
	/// Reads "type_id_volume": "2_105_3" gives type 2, id 105 and volume 3. Extra parts are
	/// ignored, fewer than three leave every field at 0, and a part that fails to parse becomes 0.
	/// </summary>
	public ItemAddData(string item) {
		if (string.IsNullOrEmpty(item)) {
			return;
		}
		var values = item.Split(new string[] { "_" }, StringSplitOptions.None);
		if (values == null || values.Length < 3) {
			return;
		}
		int.TryParse(values[0], out this.type);
		int.TryParse(values[1], out this.id);
		int.TryParse(values[2], out this.volume);
		this.beforeChangeId = 0;
	}
	
	public ItemAddData(int type, int id, int volume, int beforeChangeId) {
		this.type = type;
		this.id = id;
		this.volume = volume;
		this.beforeChangeId = beforeChangeId;
	}
	
	/// <summary>
	/// A null item leaves every field at 0.
	/// </summary>
	public ItemAddData(TblItemDto tblItemDto) {
		if (tblItemDto == null) {
			return;
		}
		type = tblItemDto.mstType;
		id = tblItemDto.mstId;
		volume = tblItemDto.volumeCurrent;
	}
}
