/*
 * Serializable wrapper around a list of ability master records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstAbility : CommonJoExtentions {
	public List<MstAbilityDto>		list;
}
