using System;

/// <summary>
/// Base of every server reply. serverDatetime is the server's clock when it answered.
/// </summary>
[Serializable]
public class CommonJoExtentions {
	public DateTime			serverDatetime;
}
