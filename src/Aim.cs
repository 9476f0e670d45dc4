/*
 * Base achievement. The level is read from StatMgr.aimLv at this aim's index, and that level
 * indexes the reward and condition tables. LevelUp adds the reward to cash, increments the level
 * and saves, unless the level has reached LEVEL_MAX. Subclasses override the tables and the
 * progress and completion checks.
 */
using UnityEngine;

public class Aim : IAimable
{
  uint idx;

  public Aim (uint pIdx)
  {
    idx = pIdx;
  }

  uint level
  {
    get {return GameManager.Instance.StatMgr.aimLv[idx];}
  }

  uint LEVEL_MAX
  {
    // The maximum is the length of the second dimension of AimData.RewardCnt minus one, so six
    // entries per row give 5.
    get {return (uint)AimData.RewardCnt.GetLength(1) - 1;}
  }

  protected float currentCondition
    {
      get {return condition[level];}
    }

  protected virtual float progressRate
  {
    get {return 0;}
  }

  protected virtual uint[] rewardCnt
    {
      get{
    return new uint[]{1,2,3,4,5,0};
      }
    }
  protected virtual float[] condition
    {
      get{
    return new float[]{50,300,1000,10000,100000,0};
      }
    }

  // level up可能か？
  protected bool LevelOK ()
  {
    if (level >= LEVEL_MAX) {
      return false;
    }

    return true;
  }

  // level up
  public void LevelUp ()
  {
    if (LevelOK()) {
      // The reward is read before the level increments, so it uses the current level's entry.
      GameManager.Instance.StatMgr.cash += GetReward();
      GameManager.Instance.StatMgr.aimLv[idx]++;
      GameManager.Instance.StatMgr.Save();
    }
  }

  // level upできるか？
  public virtual bool IsComplete ()
  {
    return false;
  }

  // 最大levelか？
  public virtual uint GetLevelMax()
  {
    return 5;
  }
  
  // 報酬を得る
  public uint GetReward ()
  {
    return rewardCnt[level];
  }

  // levelに応じた達成条件
  public float GetCondition()
  {
    return condition[level];
  }

  // accomplishment rate
  public virtual float GetProcess()
  {
    return 0;
  }

  // accomplishment rate(string)
  public virtual string GetProcessStr()
  {
    return string.Empty;
  }
}
