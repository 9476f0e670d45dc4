/*
 * Rebirth logic over StatMgr: it reads the reward, rebirth count and rebirth coins, and performs a
 * rebirth that pays the reward, resets the stage and saves.
 */
using UnityEngine;

public class RebirthManager : MonoBehaviour {

    private StatManager stat { get { return GameManager.Instance.StatMgr; } }

    public uint GetReward()
    {
        return stat.bm.GetRbReward();
    }

    public uint GetTotal()
    {
        return stat.rbTotal;
    }

    public uint GetRbCoin()
    {
        return stat.rbCoin;
    }

    /// <summary>
    /// The save happens before GoStage, which receives StageMgr.stage after ResetStage and so loads
    /// stage 1.
    /// </summary>
    public void Rebirth()
    {
        AddReward();
        ResetStage();

        stat.Save();

        GameManager.Instance.StageMgr.GoStage(GameManager.Instance.StageMgr.stage);
    }

    void AddReward()
    {
        stat.rbCoin += GetReward();
        ++stat.rbTotal;
    }

    void ResetAlba()
    {
        for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
        {
            stat.albaLv[i] = 0;
        }
    }

    void ResetStage()
    {
        GameManager.Instance.StageMgr.stage = 1;
    }
}
