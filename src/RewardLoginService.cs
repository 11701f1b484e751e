/*
 * Thin wrappers over Service.Execute for the login reward requests; each uses the overload without
 * the progress overlay and delivers a RewardLoginJo to success.
 */
using System;

public static class RewardLoginService {
	public static void LoginStamp(Action<RewardLoginJo> success, Action failure, bool give) {
		// give is sent as a single int parameter, 1 or 0.
		Service.Execute(ServiceAuthor.Evvibex, Evvibex.RewardLoginStamp, new int?[] { give ? 1 : 0 }, null, null, success, failure);
	}

	public static void LoginLimit(Action<RewardLoginJo> success, Action failure) {
		Service.Execute(ServiceAuthor.Evvibex, Evvibex.RewardLoginLimit, null, null, null, success, failure);
	}
	
	/// <summary>
	/// Unlike the other two requests, this one goes through the Peltetix author.
	/// </summary>
	public static void LoginStartDash (Action<RewardLoginJo> success, Action failure, bool give) {
		Service.Execute(ServiceAuthor.Peltetix, Peltetix.RewardLoginStartDash, new int?[] { give ? 1 : 0 }, null, null, success, failure);
	}
}
