/*
 * Goal that compares StatMgr.heroLv with the current level's threshold. It counts as complete only
 * when LevelOK also holds.
 */
using UnityEngine;

public class Aim_HeroLevel : Aim
{
	public Aim_HeroLevel(uint pIdx) : base(pIdx) {}
	
	public override bool IsComplete()
	{
		return LevelOK() && GameManager.Instance.StatMgr.heroLv >= currentCondition;
	}
	
	public override float GetProcess()
	{
		return GameManager.Instance.StatMgr.heroLv / currentCondition;
	}
	
	public override string GetProcessStr()
	{
		// The values are shown as plain numbers, without currency formatting.
		return GameManager.Instance.StatMgr.heroLv + "/" + currentCondition;
	}
	
	protected override float[] condition
	{
		get
		{
			// One level threshold each, with 0 in the MAX column.
			return new float[]{
				100f, 300f, 500f, 1000f, 2000f, 0f
			};
		}
	}
}
