using System;

[Serializable]
public class TblBuildingDto : CommonJoExtentions {
	public int			id;					//		int(11) unsigned	NO	PRI		auto_increment
	public int			buildingId;			//		int(11) unsigned	NO	PRI		
	public int			buildingMenuId;		//		int(11) unsigned	NO			
	public int			buildingMenuValue;	//		int(11) unsigned	NO			
	public int			buildingMenuValue2;	//		int(11) unsigned	NO			
	public int			buildingState;		//		int(11) unsigned	NO			
	public double		positionX;			//		double				NO			
	public double		positionY;			//		double				NO			
	public DateTime		startDatetime;		//		datetime			NO			
	public DateTime		insertDatetime;		//		datetime			NO			

	/// <summary>
	/// Orders by buildingId only, so rows with the same buildingId compare as equal.
	/// </summary>
	public static int Compare(TblBuildingDto a, TblBuildingDto b) {
		if (a.buildingId < b.buildingId) return -1;
		if (a.buildingId > b.buildingId) return 1;
		return 0;
	}
}
