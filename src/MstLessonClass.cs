/*
 * Serializable wrapper around a list of lesson class records.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstLessonClass : CommonJoExtentions {
	public List<MstLessonClassDto>				list;
}
