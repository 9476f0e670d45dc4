/*
 * Pushes the player's progress to the game service as achievement unlocks. A button click makes
 * sure the player is signed in through the GP manager; if not connected, it logs in with the show
 * step as the callback. The show step sends every earned unlock and then opens the achievement
 * screen. Each stat is compared against a five-tier threshold table, every tier it has reached
 * maps to a numbered achievement ID, and three all-collected checks follow.
 */
using UnityEngine;

public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Thresholds rise with the index, and index i pairs with the ID from the matching GetID_
    /// method. The ID offsets step by five, so a sixth entry here would produce the ID of the next
    /// table's first tier (FLOOR index 5 gives 1 + 5 = 6, the first tickler ID).
    /// </summary>
    private static long[] FLOOR = { 50, 300, 1000, 10000, 50000 };
    private static long[] TICKLER = { 100, 300, 500, 1000, 2000 };
    private static long[] TAP_POWER = { 10000, 30000, 100000, 500000, 2000000 };
    private static long[] ALBA = { 50000, 200000, 1000000, 3000000, 10000000 };
    private static long[] MANA = { 20, 50, 100, 200, 500 };
    private static long[] REBIRTH = { 2, 10, 50, 200, 500 };

    /// <summary>
    /// These IDs, 31 to 33, follow the six numbered blocks, which end at 30 with the last rebirth
    /// tier.
    /// </summary>
    private string ALL_ALBA = "new achievment31";
    private string ALL_DG = "new achievment32";
    private string ALL_ANQ = "new achievment33";

    /// <summary>
    /// Floor tiers map to IDs 1 to 5: idx 0 gives "new achievment1" and idx 4 gives "new
    /// achievment5". The later blocks start at 6, 11, 16, 21 and 26.
    /// </summary>
    string GetID_Floor(int idx)
    {
        return "new achievment" + (1 + idx);
    }
    string GetID_Tickler(int idx)
    {
        return "new achievment" + (6 + idx);
    }

    string GetID_TapPower(int idx)
    {
        return "new achievment" + (11 + idx);
    }
    string GetID_Alba(int idx)
    {
        return "new achievment" + (16 + idx);
    }
    string GetID_Mana(int idx)
    {
        return "new achievment" + (21 + idx);
    }
    string GetID_Rebirth(int idx)
    {
        return "new achievment" + (26 + idx);
    }

    public void OnButtonClick()
    {
        Debug.Log("Show GP_Achievment");

        if (GameManager.Instance.gpMgr.isConnected)
        {
            ShowAchievement();
        }
        else
        {
            // ShowAchievement is handed to Login as its callback, so sending and showing are
            // deferred to the login path.
            GameManager.Instance.gpMgr.Login(ShowAchievement);
        }
    }

    private void ShowAchievement()
    {
        SendAchievementScore();
        GameManager.Instance.gpMgr.ShowAchievement();
    }

    /// <summary>
    /// Sends an unlock for every tier reached, not only new ones. With stage 1000, the FLOOR
    /// entries 50, 300 and 1000 pass, so IDs 1 to 3 are sent again on each call.
    /// </summary>
    public void SendAchievementScore()
    {
        int i;

        float stage = GameManager.Instance.StatMgr.stage;
        for (i = 0; i < FLOOR.Length; i++)
        {
            if (stage >= FLOOR[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_Floor(i));
            }
        }

        uint heroLv = GameManager.Instance.StatMgr.heroLv;
        for (i = 0; i < TICKLER.Length; i++)
        {
            if (heroLv >= TICKLER[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_Tickler(i));
            }
        }

        // gpc is checked against TAP_POWER and gps against ALBA; the long thresholds are converted
        // to float for the comparison.
        float gpc = GameManager.Instance.StatMgr.gpc;
        for (i = 0; i < TAP_POWER.Length; i++)
        {
            if (gpc >= TAP_POWER[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_TapPower(i));
            }
        }

        float gps = GameManager.Instance.StatMgr.gps;
        for (i = 0; i < ALBA.Length; i++)
        {
            if (gps >= ALBA[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_Alba(i));
            }
        }

        uint cash = GameManager.Instance.StatMgr.cash;
        for (i = 0; i < MANA.Length; i++)
        {
            if (cash >= MANA[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_Mana(i));
            }
        }

        uint rbTotal = GameManager.Instance.StatMgr.rbTotal;
        for (i = 0; i < REBIRTH.Length; i++)
        {
            if (rbTotal >= REBIRTH[i])
            {
                UM_GameServiceManager.Instance.UnlockAchievement(GetID_Rebirth(i));
            }
        }

        // The three all-collected checks are independent of the tiers and of each other, so any
        // subset may unlock.
        if (GameManager.Instance.StatMgr.HasAllAlba())
        {
            UM_GameServiceManager.Instance.UnlockAchievement(ALL_ALBA);
        }
        if (GameManager.Instance.StatMgr.HasAllDg())
        {
            UM_GameServiceManager.Instance.UnlockAchievement(ALL_DG);
        }
        if (GameManager.Instance.StatMgr.HasAllAnq())
        {
            UM_GameServiceManager.Instance.UnlockAchievement(ALL_ANQ);
        }
    }
}
