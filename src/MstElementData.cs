/*
 * Wrapper around a list of element data records.
 */
using System.Collections.Generic;

public class MstElementData : CommonJoExtentions {
	public List<MstElementDataDto> list;
}
