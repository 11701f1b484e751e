/*
 * Serializable arms master record with combat stats, unlock levels, buy, build and sale terms, and
 * five effect slots.
 */
using System;

[Serializable]
public class MstArmsDto : CommonJoExtentions {
	public int			id;
	public string		name;
	public int			rare;
	public int			hp;
	public int			atk;
	public int			matk;
	public int			def;
	public int			mdef;
	public int			cri;
	public int			spd;
	public int			hit;
	public int			avd;
	public int			vit;
	public int			span;
	public int			range;
	public int			breakthrough;
	public int			backAttack;
	public int			lifeRecovery;
	public int			unlockUserLevel;
	public int			unlockUnitLevel;
	public int			buyType;
	public int			buyPrice;
	public int			buildTime;
	public int			saleCan;
	public int			saleType;
	public int			salePrice;
	/// <summary>
	/// Effects come in numbered pairs from 1 to 5; each effectTypeN goes with the effectValueN of
	/// the same number.
	/// </summary>
	public int			effectType1;
	public int			effectValue1;
	public int			effectType2;
	public int			effectValue2;
	public int			effectType3;
	public int			effectValue3;
	public int			effectType4;
	public int			effectValue4;
	public int			effectType5;
	public int			effectValue5;
	public string		description;
}
