/*
 * Goal that compares StatMgr.rbTotal with the current level's threshold. It counts as complete
 * only when LevelOK also holds.
 */
using UnityEngine;

public class Aim_Rebirth : Aim
{
	public Aim_Rebirth(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.rbTotal >= currentCondition;
	}
	
	public override float GetProcess()
	{
		// For example, 5 rebirths against a threshold of 10 gives 0.5.
		return GameManager.Instance.StatMgr.rbTotal / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		return GameManager.Instance.StatMgr.rbTotal + "/" + currentCondition;
	}
	
	protected override float[] condition
	{
		get
		{
			// One threshold per level, with 0 in the MAX column.
			return new float[]{
				2f, 10f, 50f, 200f, 500f, 0f
			};
		}
	}
}
