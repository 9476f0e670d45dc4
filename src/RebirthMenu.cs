/*
 * Rebirth panel that rewrites its three counters from RebirthManager every frame and opens the
 * ConfirmRb popup when the rebirth button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class RebirthMenu : MonoBehaviour {

    public Text rbCnt;
    public Text rbCoin;
    public Text rbReward;

    private RebirthManager rbMgr { get { return GameManager.Instance.RebirthMgr; } }
	
	void Update () {
        rbCnt.text = rbMgr.GetTotal().ToString();
        rbCoin.text = rbMgr.GetRbCoin().ToString();
        rbReward.text = rbMgr.GetReward().ToString();
    }

    public void OnClickRebirth()
    {
        OpenConfirm();
    }

    void OpenConfirm()
    {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.ConfirmRb);
    }

}
