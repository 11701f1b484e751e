/*
 * Serializable lesson history record with lesson, step, unit and finish values.
 */
using System;

[Serializable]
public class HstLessonDto : CommonJoExtentions {
	public int				id;
	public int				lessonId;
	public int				lessonStep;
	public int				unitId;
	public int				freeFlag;
	public int				idx;
	public int				finish;
}
