/*
 * Serializable lesson data record with a sort comparer.
 */
using System;

[Serializable]
public class MstLessonDataDto : CommonJoExtentions {
	public int			id;
	public int			lessonId;
	public int			type;
	public int			value;

	/// <summary>
	/// Orders by value descending, then by type and id ascending, so value 30 sorts before value
	/// 10.
	/// </summary>
	public static int CompareData(MstLessonDataDto a, MstLessonDataDto b) {
		if (a.value > b.value) return -1; if (a.value < b.value) return 1;
		if (a.type < b.type) return -1; if (a.type > b.type) return 1;
		if (a.id < b.id) return -1; if (a.id > b.id) return 1;
		return 0;
	}
}
