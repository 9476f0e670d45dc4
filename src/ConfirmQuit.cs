/*
 * A quit-confirmation window that either exits the application or closes itself and opens the
 * cloud-save message.
 */
using UnityEngine;

public class ConfirmQuit : MsgWin
{
    public void OnClickQuit()
    {
        Application.Quit();
    }

    public void OnClickCloudSave()
    {
        OnClickCancel();
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CloudSave);
    }
}
