/*
 * Runs the hero level-up button. Every frame it refreshes the level, the damage and the cost of
 * one level from StatManager, and tints itself by whether gold covers that cost. A tap levels up
 * once. A long press opens LvUpAll with two callbacks: one prices a given number of levels and the
 * other applies them.
 */
using UnityEngine;

public class HeroUpgrade : MonoBehaviour {

    public UnityEngine.UI.Text title;
    public UnityEngine.UI.Text desc;
    public UnityEngine.UI.Text buttonDesc;
    public LvUpAll lvUpAll;

    private StatManager stat
    {
        get
        {
            return GameManager.Instance.StatMgr;
        }
    }

    public void OnClickUpgrade () {
        stat.HeroLvUp(1, 0);
    }

    private float GetUpgradeCostAll (uint cnt) {
        return stat.bm.GetHeroUpgradeCost (cnt);
    }
    private void DoUpgradeAll (uint cnt, float cost) {
        stat.HeroLvUp(cnt, cost);
    }
    public void OnLongPressed () {
        lvUpAll.Open (DoUpgradeAll, GetUpgradeCostAll);
    }
    void Update () {
        title.text = "Lv " + stat.heroLv;
        desc.text = GetDamage ();
        buttonDesc.text = GetCostStr ();
        // Only the cost of a single level decides the tint, even though a long press can buy
        // several.
        if (stat.gold >= GetCost ()) {
            GetComponent<UnityEngine.UI.Image> ().color = Config.CLR_AFFORDABLE;
        } else {
            GetComponent<UnityEngine.UI.Image> ().color = Config.CLR_NO_MONEY;
        }
    }

    private string GetDamage () {
        return CurrencyConverter.GetStr(stat.gpc);
    }

    private int GetNextDamageDiff () {
        return stat.GetPureNextGPCDiff ();
    }

    private float GetCost () {
        return stat.bm.GetHeroUpgradeCost (1);
    }

    private string GetCostStr () {
        return CurrencyConverter.GetStr (GetCost ());
    }

}
