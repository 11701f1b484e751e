/*
 * Quest master table: the quest rows loaded from the "quests" JSON.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MstQuest : CommonJoExtentions {
	public List<MstQuestDto>		list;
}
