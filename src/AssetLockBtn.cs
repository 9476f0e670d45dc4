using UnityEngine;

public class AssetLockBtn : LockBtn
{
	/// <summary>
	/// The comparison is strict, so at stage 50 itself this still returns false.
	/// </summary>
	protected override bool IsLocked()
	{
		return GameManager.Instance.StatMgr.stage > 50u;
	}
}
