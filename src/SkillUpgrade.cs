/// <summary>
/// Upgrade button for one skill, chosen by index. The title comes from Config.SKILL_NAMES plus the
/// level, the description from the skill value and unit, and the cost from stat.bm. Purchase and
/// button text both check Config.SKILL_LEVEL_MAX, so at max level DoUpgrade returns false and the
/// button reads "MAX".
/// </summary>
public class SkillUpgrade : UpgradeBtn {
	/**
	 * Properties
	 */
	protected SkillManager skillMgr { get { return GameManager.Instance.hero.SkillMgr; } }

    protected override uint lv { get { return stat.skillLv[index]; } }
    protected override string picPath { get { return "Images/SkillIcon/"; } }
	protected override string targetName { get { return string.Empty; } }

	/**
	 * Methods
	 */

	/**
	 * 이름
	 */
	protected override string GetTitle() {
        return Config.SKILL_NAMES[index] + " Lv."+ lv;
	}

	/**
	 * 결과 설명
	 */
	protected override string GetDesc() {
        // A value of 5 with unit "%" shows as "(5%)".
        return "("+skillMgr.GetValue(index)+Config.SKILL_UNIT[index]+")";
	}

	/**
	 * 비용
	 */
	protected override float GetUpgradeCost() {
        return stat.bm.GetSkillUpgradeCost(index);
	}

	/**
	 * 업뎃
	 */
	protected override bool DoUpgrade() {
        if (IsLvMax()) return false;

        return skillMgr.LvUp(index);
	}

	protected override string GetUpgradeBtnTxt() {
		if (IsLvMax()) {
			return "MAX";
		} else {
            return base.GetUpgradeBtnTxt();
		}
	}

	protected bool IsLvMax() {
		// Because the test is >=, a level above the cap also counts as max.
		if (lv >= Config.SKILL_LEVEL_MAX[index])
            return true;
		else
			return false;
	}
}
