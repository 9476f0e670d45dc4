using UnityEngine;

public class RebirthLockBtn : LockBtn
{
    /// <summary>
    /// Locked up to and including stage 100.
    /// </summary>
    override protected bool IsLocked()
    {
        return GameManager.Instance.StatMgr.stage <= 100;
    }

}
