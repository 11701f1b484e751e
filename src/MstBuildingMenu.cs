/*
 * Serializable wrapper around a list of building menu records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstBuildingMenu : CommonJoExtentions {
	public List<MstBuildingMenuDto>		list;
}
