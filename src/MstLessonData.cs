/*
 * Serializable wrapper around a list of lesson data records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstLessonData : CommonJoExtentions {
	public List<MstLessonDataDto>		list;
}
