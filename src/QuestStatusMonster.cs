/*
 * Fills one monster row with an icon, a damage number and a gauge filled to damage over maximum
 * damage, so 250 of 1000 gives 0.25.
 */
using UnityEngine;
using System;

public class QuestStatusMonster : MonoBehaviour {
	[SerializeField]
	private CityMonsterIcon		monsterIcon;
	[SerializeField]
	private UnityEngine.UI.Text	damage;
	[SerializeField]
	private UnityEngine.UI.Image	gauge;

	public void SetInfo(TblUnitDto _tud, int _damage, int _damageMax) {
		monsterIcon.SetInfo(_tud);
		damage.text = _damage.ToString();
		gauge.fillAmount =  (float)_damage / _damageMax;
	}
	// QuestResult은 형식이 다른 데이터여서 따로 처리
	public void SetInfo(string monsterData, int _damageMax) {
		// Reads five underscore-separated fields in order: base id, level, rarity, lesson class
		// and damage; a field that fails to parse is skipped and keeps its default.
		string[] info = monsterData.Split('_');
		TblUnitDto tud = new TblUnitDto();
		int damageValue = 0;
		int loopcnt = 5;
		for (int i = 0; i < loopcnt; i++) {
			if (int.TryParse(info[i], out int iData)) {
				switch (i) {
				// The base id is mapped to a unit id; if no unit matches, unitId stays at its
				// default.
				case 0: MstUnitDto mud = CityDataManager.LoadMstUnitFromBaseId(iData); if (mud != null) { tud.unitId = mud.id; } break;
				case 1: tud.level = iData; break;
				case 2: tud.rarity = iData; break;
				case 3: tud.lessonClass = iData; break;
				case 4: damageValue = iData; break;
				}
			}
		}
		monsterIcon.SetInfo(tud);
		damage.text = damageValue.ToString();
		gauge.fillAmount =  (float)damageValue / _damageMax;
	}
}
