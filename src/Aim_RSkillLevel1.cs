/*
 * Goal that compares StatMgr.rebirthLv[0] with the current level's threshold. It counts as
 * complete only when LevelOK also holds.
 */
using UnityEngine;

public class Aim_RSkillLevel1 : Aim
{
	public Aim_RSkillLevel1(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.rebirthLv[0] >= currentCondition;
	}
	
	public override float GetProcess()
	{
		// For example, a level of 25 against a threshold of 50 gives 0.5.
		return GameManager.Instance.StatMgr.rebirthLv[0] / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		return GameManager.Instance.StatMgr.rebirthLv[0] + "/" + currentCondition;
	}
	
	protected override float[] condition
	{
		get
		{
			// One threshold per level, with 0 in the MAX column.
			return new float[]{
				10f, 50f, 100f, 200f, 1000f, 0f
			};
		}
	}
}
