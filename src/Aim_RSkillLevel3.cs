using UnityEngine;

public class Aim_RSkillLevel3 : Aim
{
	public Aim_RSkillLevel3(uint pIdx) : base(pIdx) {}
	
	/// <summary>
	/// The third rebirth skill level is checked, read from rebirthLv slot 2.
	/// </summary>
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.rebirthLv[2] >= currentCondition;
	}
	
	public override float GetProcess()
	{
		return GameManager.Instance.StatMgr.rebirthLv[2] / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		return GameManager.Instance.StatMgr.rebirthLv[2] + "/" + currentCondition;
	}
	
	/// <summary>
	/// This aim is capped at three levels, which matches its AimData row: three "Lv #" descriptions,
	/// then "Lv MAX".
	/// </summary>
	public override uint GetLevelMax()
	{
		return 3;
	}
	
	protected override float[] condition
	{
		get
		{
			// Only the first three thresholds are reached while the level cap is 3.
			return new float[]{
				10f, 50f, 100f, 200f, 1000f, 0f
			};
		}
	}
}
