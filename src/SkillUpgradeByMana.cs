/*
 * Mana-paid variant of the skill upgrade button: it uses the same cost but checks it against
 * stat.cash, shows that cost on the button, and buys through LvUpByMana.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillUpgradeByMana : SkillUpgrade {
	/**
	 * Properties
	 */
	protected override bool isAffordable {
		get { return GetUpgradeCost() <= stat.cash; }
	}

	/**
	 * Methods
	 */

	protected override string GetUpgradeBtnTxt() {
		if (IsLvMax()) {
			return "MAX";
		} else {
			return CurrencyConverter.GetStr(GetUpgradeCost());
		}
	}

	/**
	 * 업뎃
	 */
	protected override bool DoUpgrade() {
        if (IsLvMax()) return false;

        return skillMgr.LvUpByMana(index);
	}
}
