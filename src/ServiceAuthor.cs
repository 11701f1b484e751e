/// <summary>
/// The server-side author a request goes to; its name is the first part of the request path.
/// </summary>
public enum ServiceAuthor {
	Evvibex,
	Peltetix,
}
