/*
 * Serializable wrapper around a list of bed master records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstBed : CommonJoExtentions {
	public List<MstBedDto>			list;
}
