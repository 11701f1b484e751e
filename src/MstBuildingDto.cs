/*
 * Serializable building master record with level, unlock, cost, build and sale data, plus a sort
 * comparer.
 */
using System;

[Serializable]
public class MstBuildingDto : CommonJoExtentions {
	public int			id;
	public int			category;
	public int			type;
	public int			level;
	public int			imageLevel;
	public string		name;
	public string		description;
	public int			unlockUserLevel;
	public int			needItemId;
	public int			needItemCount;
	public int			buyType;
	public int			buyPrice;
	public int			buildTime;
	public int			saleType;
	public int			salePrice;
	public int			saleTime;
	
	/// <summary>
	/// For List.Sort, orders by ascending type, then imageLevel, then id; of two type-1 entries
	/// with imageLevel 2 and 1, the one with imageLevel 1 comes first.
	/// </summary>
	public static int CompareFromTypeAndImage(MstBuildingDto a, MstBuildingDto b) {
		if (a.type < b.type) return -1; if (a.type > b.type) return 1;
		if (a.imageLevel < b.imageLevel) return -1; if (a.imageLevel > b.imageLevel) return 1;
		if (a.id < b.id) return -1; if (a.id > b.id) return 1;
		return 0;
	}
}
