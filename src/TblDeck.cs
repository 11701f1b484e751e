/*
 * Wrapper around a list of deck records.
 */
using System.Collections.Generic;

public class TblDeck : CommonJoExtentions {
	public List<TblDeckDto>		list;
}
