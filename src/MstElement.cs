/*
 * Wrapper around a list of element master records.
 */
using System.Collections.Generic;

public class MstElement : CommonJoExtentions {
	public List<MstElementDto> list;
}
