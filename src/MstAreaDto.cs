/// <summary>
/// Area master record with id, type, difficulty and name.
/// </summary>
public class MstAreaDto : CommonJoExtentions {
	public int id;
	public int type;
	public int difficulty;
	public string name;
}
