/*
 * Item row holding a master type, master id and current volume.
 */
using System;

[Serializable]
public class TblItemDto : CommonJoExtentions {
	public int			mstType;
	public int			mstId;
	public int			volumeCurrent;
}
