/*
 * Serializable login reward entry giving a master type, a master id and a volume.
 */
using System;

[Serializable]
public class MstRewardLoginDataDto {
	public int id;
	public int loginRewardId;
	public int mstType;
	public int mstId;
	public int volume;
}
