/*
 * Serializable response payload with updated building and unit lists.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MultiBuildingMenuResult : CommonJoExtentions {
	public List<TblBuildingDto>			buildingList;
	public List<TblUnitDto>				unitList;
}
