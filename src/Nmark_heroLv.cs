/*
 * Badge lit when gold covers the cost of one hero level.
 */
using UnityEngine;

public class Nmark_heroLv : Nmark {
    
    protected override bool IsAvailable()
    {
        if (GameManager.Instance.StatMgr.gold >= GameManager.Instance.StatMgr.bm.GetHeroUpgradeCost(1))
        {
            return true;
        }
        return false;
    }
}
