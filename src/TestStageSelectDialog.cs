/*
 * Pages through the quest master list ten quests at a time on a fixed set of icons, then starts
 * the Quest scene for the quest that was picked. Initialize links each icon back to the dialog and
 * shows page 0, and ClickArrow moves between pages.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestStageSelectDialog : DialogPosition {
	[SerializeField]
	private TestStageSelectIcon[]	iconPrefab;
	[SerializeField]
	private GameObject	cover;
	[SerializeField]
	private GameObject	retry;

	private int						cur;
	private List<MstQuestDto> 		list;

	private int						num	= 10;

	public override void Initialize() {
		base.Initialize();

		if (CityDataManager.mstQuest == null) {
			return;
		}

		list = CityDataManager.mstQuest.list;

		for (int i = 0; i < num; i++) {
			iconPrefab[i].tssd = this;
		}

		ClickArrow(0);

		// Retry is offered only when the last scene was Quest; it reloads that scene with the
		// quest already set.
		retry.SetActive(MainManager.LastScene == Scene.Quest);
	}

	protected override void OnEnable() {
		base.OnEnable();
	}

	public override void CreatePrefab() {
		base.CreatePrefab();
	}

	public void ClickArrow(int _add) {
		cur += _add;

		if (cur < 0) {
			cur = 0;
			return;
		}

		// Clamps cur to the last page: 30 quests give last page 2 (30/10-1), and 25 quests also
		// give page 2, which holds quests 20 to 24. A clamped move returns without redrawing.
		if (list.Count % num == 0) {
			if (cur > (list.Count / num) - 1) {
				cur = (list.Count / num) - 1;
				return;
			}
		} else {
			// A라 하면 A / B + 1까지 있어야 함. 즉 제일 마지막 먼저 따로 받아 처리해야 함.
			if (cur > list.Count / num) {
				cur = list.Count / num;
				return;
			}
		}

		for (int i = 0; i < num; i++) {
			// Slots past the end of the list are hidden.
			if (list.Count > i + (cur * num)) {
				iconPrefab[i].gameObject.SetActive(true);
				iconPrefab[i].SetInfo(list[i + (cur * num)]);
			} else {
				iconPrefab[i].gameObject.SetActive(false);
			}
		}
	}

	public void ClickIcon(MstQuestDto _mqd) {
		cover.SetActive(true);
		QuestManager.questDto = _mqd;
		MainManager.LoadScene(null, Scene.Quest);
	}

	public void Retry()
	{
		cover.SetActive(true);
		MainManager.LoadScene(null, Scene.Quest);
	}
}





/// <summary>
/// Shows one quest's id, name and difficulty and passes its click back to the dialog.
/// </summary>
public class TestStageSelectIcon : MonoBehaviour {
	[HideInInspector]
	public TestStageSelectDialog	tssd;
	[SerializeField]
	private UnityEngine.UI.Text		info;

	private MstQuestDto				mqd;

	public void SetInfo(MstQuestDto _mqd) {
		mqd = _mqd;
		info.text = "ID:" + mqd.id.ToString() + "\nName:" + mqd.name + "\nDifficulty:" + mqd.difficulty.ToString();
	}

	public void OnCklick() {
		tssd.ClickIcon(mqd);
	}
}
