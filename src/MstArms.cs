/*
 * Serializable wrapper around a list of arms master records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstArms : CommonJoExtentions {
	public List<MstArmsDto>		list;
}
