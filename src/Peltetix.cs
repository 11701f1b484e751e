/// <summary>
/// Products of the Peltetix author.
/// </summary>
public enum Peltetix {
	RewardLoginStartDash,
}
