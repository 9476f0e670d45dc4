/*
 * Goal that measures StatMgr.gps against the current level's threshold. It counts as complete only
 * when LevelOK also holds.
 */
using UnityEngine;

public class Aim_AlbaDamage : Aim
{
	public Aim_AlbaDamage(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.gps >= currentCondition;
	}
	
	public override float GetProcess()
	{
		// For example, gps 100000 against a threshold of 200000 gives 0.5 for the bar.
		return GameManager.Instance.StatMgr.gps / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		return CurrencyConverter.GetStr(GameManager.Instance.StatMgr.gps) + "/" + CurrencyConverter.GetStr(currentCondition);
	}
	
	protected override float[] condition
	{
		get
		{
			// One threshold per level, with 0 in the MAX column.
			return new float[]{
				50000f, 200000f, 1000000f, 100000000f, 10000000000f, 0f
			};
		}
	}
}
