/*
 * Serializable wrapper around a list of building master records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstBuilding : CommonJoExtentions {
	public List<MstBuildingDto>		list;
}
