/// <summary>
/// Scenes that MainManager loads, by name.
/// </summary>
public enum Scene {
	Title,
	Quest,
}
