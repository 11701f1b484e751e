/*
 * Wrapper around a list of area master records.
 */
using System.Collections.Generic;

public class MstArea : CommonJoExtentions {
	public List<MstAreaDto> list;
}
