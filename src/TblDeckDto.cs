/// <summary>
/// Deck record with four unit slots: unitId returns a new array of them on each access, SetUnitId
/// writes slots 0 to 3 and ignores any other index, and IsExist looks for a nonzero id among the
/// positive slots.
/// </summary>
public class TblDeckDto : CommonJoExtentions	{
	public int		id;
	public int		deckId;
	public int		unitId1;
	public int		unitId2;
	public int		unitId3;
	public int		unitId4;
	
	public int[] unitId {
		get {
			return new int[] { unitId1, unitId2, unitId3, unitId4 };
		}
	}
	
	public void SetUnitId(int _unitId, int _idx) {
		switch (_idx) {
		case 0:	unitId1 = _unitId;	break;
		case 1:	unitId2 = _unitId;	break;
		case 2:	unitId3 = _unitId;	break;
		case 3:	unitId4 = _unitId;	break;
		}
	}
	
	public bool IsExist(int _tblUnitId) {
		if (_tblUnitId == 0) {
			return false;
		}

		for (int i = 0, j = unitId.Length; i < j; i++) {
			if (unitId[i] > 0 && unitId[i] == _tblUnitId) {
				return true;
			}
		}
		return false;
	}
}
