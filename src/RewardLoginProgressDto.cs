/*
 * Serializable progress entry for one login reward campaign, with its period, its reward data list
 * and a nested enum naming types 0 to 2.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class RewardLoginProgressDto : INodeData {
	public int										now;
	public int										get;
	public int										mstRewardLoginId;
	public int										hstRewardLoginId;
	public int										type;
	public int										count;
	public int										imageId;
	public string									name;
	public string									description;
	public DateTime									startDatetime;
	public DateTime									endDatetime;
	public DateTime									insertDatetime;
	public List<MstRewardLoginDataDto>				mstRewardLoginDataDtoList;
	public int										day;

	#region INodeData interface

	/// <summary>
	/// Every INodeData member here returns 0, GetId included, unlike records that return their own
	/// id.
	/// </summary>
	public int Type {
		get {
			return 0;
		}
	}

	public int GetId {
		get {
			return 0;
		}
	}

	public int GetVolume {
		get {
			return 0;
		}
	}

	public int GetStatus {
		get {
			return 0;
		}
	}

	#endregion

	public enum RewardLoginType {
		Limit		= 0,
		Stamp		= 1,
		StartDash	= 2,
	}
}
