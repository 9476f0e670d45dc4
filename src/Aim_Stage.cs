/*
 * Goal that compares StatMgr.stage with the current level's threshold. It counts as complete only
 * when LevelOK also holds.
 */
using UnityEngine;

public class Aim_Stage : Aim
{
	public Aim_Stage(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.stage >= currentCondition;
	}
	
	public override float GetProcess()
	{
		// For example, stage 150 against a threshold of 300 gives 0.5.
		return GameManager.Instance.StatMgr.stage / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		// Both sides go through CurrencyConverter.
		return CurrencyConverter.GetStr(GameManager.Instance.StatMgr.stage) + "/" + CurrencyConverter.GetStr(currentCondition);
	}
	
	protected override float[] condition
	{
		get
		{
			// One threshold per level, with 0 in the MAX column.
			return new float[]{
				50f, 300f, 1000f, 10000f, 100000f, 0f
			};
		}
	}
}
