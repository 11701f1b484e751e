/*
 * Serializable payload with an opponent's name, level, two decks and unit and item lists.
 */
using System.Collections.Generic;

public class HorDeckDto : CommonJoExtentions {
	public int						type;
	public string					enemyName;
	public int						enemyLevel;
	public TblDeckDto				startDeck;
	public TblDeckDto				supportDeck;
	public List<TblUnitDto>			tblUnitDtoList;
	public List<TblItemDto>			tblItemDtoList;

	/// <summary>
	/// Linear scan that returns the first unit whose id matches, or null when none does.
	/// </summary>
	public TblUnitDto LoadTblUnitFromId(int _id) {
		for (int i = 0, j = tblUnitDtoList.Count; i < j; i++) {
			if (tblUnitDtoList[i].id == _id) {
				return tblUnitDtoList[i];
			}
		}
		return null;
	}
}
