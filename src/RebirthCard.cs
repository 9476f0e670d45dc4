/*
 * Rebirth card, unhidden once at least one rebirth has happened; clicking it opens the REBIRTH
 * card message.
 */
using UnityEngine;

public class RebirthCard : Card
{

    override protected void ChkHidden()
    {
        if (GameManager.Instance.StatMgr.rbTotal > 0)
        {
            hide.SetActive(false);
        }
    }

    override public void OnClickCard()
    {
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.REBIRTH);
    }
}
