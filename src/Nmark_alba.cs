/*
 * Badge lit when some alba is unhired, the alba before it is at level 10 or more, and gold covers
 * the hire cost.
 */
using UnityEngine;

public class Nmark_alba : Nmark {

    protected override bool IsAvailable()
    {
        for (uint i = 0; i < Config.ALBA_NAMES.Length; i++)
        {
            if (GameManager.Instance.StatMgr.albaLv[i] == 0 && prevAlbaLv(i) >= 10 &&
                GameManager.Instance.StatMgr.gold >= GameManager.Instance.StatMgr.bm.GetAlbaHireCost(i))
            {
                return true;
            }
        }
        return false;
    }

    uint prevAlbaLv(uint index) {
        // Returning 999 clears the level-10 prerequisite for the first alba.
        if (index == 0) return 999;
        return GameManager.Instance.StatMgr.albaLv[index-1];
    }
}
