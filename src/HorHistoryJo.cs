/*
 * Response wrapper carrying a list of battle-history records.
 */
using System.Collections.Generic;

public class HorHistoryJo : CommonJoExtentions {
	public List<HorHistoryDto>		list;
}
