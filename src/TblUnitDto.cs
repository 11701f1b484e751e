/*
 * A player's unit row; CityMonsterIcon shows its unitId and level.
 */
using System;

[Serializable]
public class TblUnitDto : CommonJoExtentions {
	public int			id;
	public int			unitId;
	public int			level;
	public int			rarity;
	public int			lessonClass;
}
