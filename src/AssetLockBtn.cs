using UnityEngine;

public class AssetLockBtn : LockBtn
{
	/// <summary>
	/// Locked up to and including stage 50; it opens from stage 51.
	/// </summary>
	protected override bool IsLocked()
	{
		return GameManager.Instance.StatMgr.stage <= 50u;
	}
}
