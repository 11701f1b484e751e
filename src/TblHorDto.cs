/// <summary>
/// Record with a type, a search count and two reward amounts.
/// </summary>
public class TblHorDto : CommonJoExtentions {
	public int		type;
	public int		searchCount;
	public int		rewardVolume;
	public int		rewardDiamond;
}
