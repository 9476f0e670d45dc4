/*
 * Card window with a close button and an intro button that opens the INTRO card message.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionWin_Card : MonoBehaviour {

    public void OnClickClose()
    {
        Destroy(this.gameObject);
    }

    public void OnClickIntro()
    {
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.INTRO);
    }
}
