/*
 * These table-driven checks cover the data objects' own logic with no network: string parsing,
 * which side of a battle history belongs to the user, deck slot storage, id lookups and sort
 * comparers.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: parsing, sides of a battle, deck slots, lookups and sort orders.
/// </summary>
public class RuleTests {
	/// <summary>
	/// A string with fewer than three underscore parts, including the empty one, yields all zeros.
	/// A part that is not a number becomes zero on its own.
	/// </summary>
	[Theory]
	[InlineData("3_1001_5", 3, 1001, 5)]
	[InlineData("3_1001", 0, 0, 0)]
	[InlineData("", 0, 0, 0)]
	[InlineData("3_x_5", 3, 0, 5)]
	public void ItemAddDataParsesTypeIdVolume(string item, int type, int id, int volume) {
		var data = new ItemAddData(item);
		Assert.Equal(new[] { type, id, volume }, new[] { data.type, data.id, data.volume });
	}

	/// <summary>
	/// With user 1 the enemy is the defense side and the user holds the offense deck. With user 0
	/// the sides flip, and the same win of 1 gives userWin false.
	/// </summary>
	[Theory]
	[InlineData(1, 1, "D", "OffDeck", true)]
	[InlineData(0, 1, "O", "DefDeck", false)]
	public void HorHistorySidesFollowUser(int user, int win, string enemy, string userDeck, bool userWin) {
		var history = new HorHistoryDto { user = user, win = win, ofenseName = "O", ofenseLevel = 1, ofenseIcon = 1, ofenseDeck = "OffDeck", defenseName = "D", defenseLevel = 2, defenseIcon = 2, defenseDeck = "DefDeck" };
		Assert.Equal(enemy, history.enemyName);
		Assert.Equal(enemy == "O" ? 1 : 2, history.enemyLevel);
		Assert.Equal(enemy == "O" ? 1 : 2, history.enemyIcon);
		Assert.NotEqual(userDeck, history.enemyDeck);
		Assert.Equal(userDeck, history.userDeck);
		Assert.Equal(userWin, history.userWin);
	}

	[Fact]
	public void DeckSlotsAndIsExist() {
		var deck = new TblDeckDto();
		for (int i = 0; i < 5; i++) {
			// Slot 1 gets -2 and the others get 10 plus the index. The call for index 4 leaves the
			// array at four slots, so 14 is never stored.
			deck.SetUnitId(i == 1 ? -2 : 10 + i, i);
		}
		Assert.Equal(new[] { 10, -2, 12, 13 }, deck.unitId);
		Assert.True(deck.IsExist(12));
		Assert.False(deck.IsExist(14));
		// A negative id in a slot does not count as present, and neither does the 0 set below.
		Assert.False(deck.IsExist(-2));
		deck.SetUnitId(0, 3);
		Assert.False(deck.IsExist(0));
	}

	[Fact]
	public void UnitLookups() {
		var deck = new HorDeckDto { tblUnitDtoList = new List<TblUnitDto> { new TblUnitDto { id = 4 }, new TblUnitDto { id = 8 } } };
		Assert.Same(deck.tblUnitDtoList[1], deck.LoadTblUnitFromId(8));
		Assert.Null(deck.LoadTblUnitFromId(5));
		// Setting the static list to null changes shared state for any other test that reads it.
		CityDataManager.mstUnit = null;
		Assert.Null(CityDataManager.LoadMstUnitFromBaseId(101));
	}

	[Fact]
	public void SortOrdersBreakTies() {
		var buildings = new List<MstBuildingDto> {
			new MstBuildingDto { id = 4, type = 2, imageLevel = 1 }, new MstBuildingDto { id = 3, type = 1, imageLevel = 2 },
			new MstBuildingDto { id = 2, type = 1, imageLevel = 2 }, new MstBuildingDto { id = 1, type = 1, imageLevel = 3 },
		};
		buildings.Sort(MstBuildingDto.CompareFromTypeAndImage);
		// Buildings sort by type ascending, then imageLevel ascending, then id, so id 2 comes
		// before id 3 at type 1, level 2.
		Assert.Equal(new[] { 2, 3, 1, 4 }, buildings.Select(b => b.id));

		var lessons = new List<MstLessonDataDto> {
			new MstLessonDataDto { id = 4, value = 1, type = 1 }, new MstLessonDataDto { id = 2, value = 5, type = 2 },
			new MstLessonDataDto { id = 1, value = 5, type = 2 }, new MstLessonDataDto { id = 3, value = 5, type = 1 },
		};
		lessons.Sort(MstLessonDataDto.CompareData);
		// Lessons sort by value descending, then type ascending, then id ascending.
		Assert.Equal(new[] { 3, 1, 2, 4 }, lessons.Select(l => l.id));

		var a = new TblBuildingDto { id = 1, buildingId = 7 };
		Assert.Equal(0, TblBuildingDto.Compare(a, new TblBuildingDto { id = 2, buildingId = 7 }));
		// Only buildingId decides here: 7 against 8 gives -1 even though id 1 exceeds id 0.
		Assert.Equal(-1, TblBuildingDto.Compare(a, new TblBuildingDto { id = 0, buildingId = 8 }));
	}
}
