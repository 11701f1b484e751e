/*
 * One unit master row; baseId is the key the lookup matches.
 */
using System;

[Serializable]
public class MstUnitDto : CommonJoExtentions {
	public int			id;
	public int			baseId;
}
