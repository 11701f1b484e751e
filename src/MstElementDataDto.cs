/// <summary>
/// Element data record with an attack value, a target value and a rate.
/// </summary>
public class MstElementDataDto : CommonJoExtentions {
	public int		id;
	public int		attack;
	public int		target;
	public double	rate;
}
