/*
 * Response payload shared by the login reward requests, with progress entries and item data.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class RewardLoginJo : CommonJoExtentions {
	public int						get;
	public int						total;
	public int						limitGet;
	public List<RewardLoginProgressDto> progress;
	public List<ItemAddData>		itemAddDataList;
	public List<TblItemDto>			tblItemList;
}
