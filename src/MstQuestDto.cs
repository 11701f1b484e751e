/*
 * One quest row; the clicked stage becomes QuestManager.questDto.
 */
using System;

[Serializable]
public class MstQuestDto : CommonJoExtentions {
	public int			id;
	public string		name;
	public int			difficulty;
}
