/// <summary>
/// A row that can be shown as one node of a list.
/// </summary>
public interface INodeData {
	int Type { get; }
	int GetId { get; }
	int GetVolume { get; }
	int GetStatus { get; }
}
