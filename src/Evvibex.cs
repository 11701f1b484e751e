/// <summary>
/// Products of the Evvibex author.
/// </summary>
public enum Evvibex {
	RewardLoginStamp,
	RewardLoginLimit,
}
