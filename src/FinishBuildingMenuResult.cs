/*
 * Response payload with the user, building, unit, item and added-item data and a lesson history
 * record.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class FinishBuildingMenuResult : CommonJoExtentions {
	public TblUserDto					user;
	public TblBuildingDto				building;
	public List<TblUnitDto>				unitList;
	public List<TblItemDto>				itemList;
	public List<ItemAddData>			addItemList;
	public HstLessonDto					hstLesson;
}
