/// <summary>
/// Element master record pairing an id with a name.
/// </summary>
public class MstElementDto : CommonJoExtentions {
	public int		id;
	public string	name;
}
