/*
 * Serializable ability master record with rarity, slot unlock count, value, description and
 * category.
 */
using System;

[Serializable]
public class MstAbilityDto : CommonJoExtentions {
	public int			id;
	public string		name;
	public int			rare;
	public int			unlockSlotCount;
	public int			abilitySpotId;
	public int			value;
	public string		description;
	public int			category;
}
