/*
 * Unit master table; LoadMstUnitFromBaseId returns the first row whose baseId matches.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstUnit : CommonJoExtentions {
	public List<MstUnitDto>		list;
}
