public static class QuestManager {
	/// <summary>
	/// The stage to play, set before the quest scene loads.
	/// </summary>
	public static MstQuestDto		questDto;
}
