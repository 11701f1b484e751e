/*
 * Serializable building menu master record with building type and level, price, time, stress,
 * reward ids and unit needs.
 */
using System;

[Serializable]
public class MstBuildingMenuDto : CommonJoExtentions {
	public int			id;
	public int			buildingType;
	public int			buildingLevel;
	public int			imageId;
	public string		name;
	public string		description;
	public int			value;
	public int			price;
	public int			rewardPercentGroup;
	public int			rewardWeightId;
	public int			time;
	public int			stress;
	public int			unitNeedLevel;
	public int			unitNeedCount;
}
