/*
 * Serializable wrapper around a list of lesson history records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class HstLesson : CommonJoExtentions {
	public List<HstLessonDto>		list;
}
