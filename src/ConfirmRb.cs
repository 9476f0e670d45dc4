/*
 * Confirmation popup for rebirth: the game stays paused while it exists, and OK runs the rebirth
 * before closing it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmRb : MonoBehaviour {

	void Start () {
        GameManager.Instance.pause = true;
    }

    void OnDestroy()
    {
        GameManager.Instance.pause = false;
    }

    public void OnClickOK()
    {
        GameManager.Instance.RebirthMgr.Rebirth();
        OnClickCancel();
    }

    public void OnClickCancel()
    {
        Destroy(gameObject);
    }
}
