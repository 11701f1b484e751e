/*
 * Serializable wrapper around a list of building records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class TblBuilding : CommonJoExtentions {
	public List<TblBuildingDto>		list;
}
