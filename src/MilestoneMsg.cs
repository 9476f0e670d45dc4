/*
 * Milestone pop-up: Start shows MilestoneManager's current text and schedules an automatic close
 * after 30 s. OK shares first, then closes through the base class's cancel.
 */
using UnityEngine;

public class MilestoneMsg : MsgWin
{
    public UnityEngine.UI.Text titleTxt;
    void Start()
    {
        titleTxt.text = GameManager.Instance.milestoneMgr.currentMsg;
        Invoke("AutoClose", 30);
    }
    void AutoClose()
    {
        OnClickCancel();
    }

    public void OnClickOK()
    {
        GameManager.Instance.shareMgr.Share();
        OnClickCancel();
    }
}
