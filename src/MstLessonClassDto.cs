/*
 * Serializable lesson class record with pattern, step, number and lesson id.
 */
using System;

[Serializable]
public class MstLessonClassDto : CommonJoExtentions {
	public int			id;
	public int			pattern;
	public int			step;
	public int			no;
	public int			lessonId;
}
