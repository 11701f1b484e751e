/*
 * Serializable wrapper around a list of lesson master records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstLesson : CommonJoExtentions {
	public List<MstLessonDto>		list;
}
