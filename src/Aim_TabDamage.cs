/*
 * Goal that measures StatMgr.gpc against the current level's threshold. It counts as complete only
 * when LevelOK also holds.
 */
using UnityEngine;

public class Aim_TabDamage : Aim
{
	public Aim_TabDamage(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.gpc >= currentCondition;
	}
	
	public override float GetProcess()
	{
		// For example, gpc 25000 against a threshold of 50000 gives 0.5.
		return GameManager.Instance.StatMgr.gpc / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		return CurrencyConverter.GetStr(GameManager.Instance.StatMgr.gpc) + "/" + CurrencyConverter.GetStr(currentCondition);
	}
	
	protected override float[] condition
	{
		get
		{
			// One threshold per level, with 0 in the MAX column.
			return new float[]{
				10000f, 50000f, 200000f, 1000000f, 10000000f, 0f
			};
		}
	}
}
