/*
 * Wrapper around a list of TblHorDto records.
 */
using System.Collections.Generic;

public class TblHor : CommonJoExtentions			 {
	public List<TblHorDto>			list;
}
