/*
 * Serializable lesson master record with name, time, needed count and needed level.
 */
using System;

[Serializable]
public class MstLessonDto : CommonJoExtentions {
	public int			id;
	public string		name;
	public int			time;
	public int			needCount;
	public int			needLevel;
}
