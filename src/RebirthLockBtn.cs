using UnityEngine;

public class RebirthLockBtn : LockBtn
{
    /// <summary>
    /// Locked while the stage exceeds 100.
    /// </summary>
    override protected bool IsLocked()
    {
        return GameManager.Instance.StatMgr.stage > 100;
    }

}
