/*
 * Badge lit when any active skill below its maximum level can be upgraded with current gold.
 */
using UnityEngine;

public class Nmark_skill : Nmark {
    
    protected override bool IsAvailable()
    {
        SkillController skill;
        float cost;
        bool isMax;
        for (uint i = 0; i < Config.ACTIVE_SKILL_NAMES.Length; i++)
        {
            skill = GameManager.Instance.hero.SkillMgr.GetSkill(i);
            cost = GameManager.Instance.StatMgr.bm.GetSkillUpgradeCost(skill.mainIdx);
            // Level and maximum are indexed by the skill's mainIdx, not the loop index i.
            isMax = GameManager.Instance.StatMgr.skillLv[skill.mainIdx] >= Config.SKILL_LEVEL_MAX[skill.mainIdx];
            if (!isMax && GameManager.Instance.StatMgr.gold >= cost)
            {
                return true;
            }
        }
        return false;
    }
}
