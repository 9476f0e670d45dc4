/*
 * Confirmation dialog for in-app purchases. OpenBuyMsg records the product index and fills price
 * and description from IAPMgr. OK passes that index to Purchase and hides the dialog; NO only
 * hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market : MonoBehaviour
{
    public GameObject buyMsg;
    public Text buyMsg_cost;
    public Text buyMsg_item;
    int buyItemIdx;

    void Start()
    {
        buyMsg.SetActive(false);
    }

    public void OpenBuyMsg(int itemIdx)
    {
        // Stored so OnClickBuyOK buys the same product the dialog shows.
        buyItemIdx = itemIdx;
        Debug.Log(buyItemIdx);

        buyMsg_cost.text = GameManager.Instance.IAPMgr.GetPruductPrice(buyItemIdx);
        buyMsg_item.text = GameManager.Instance.IAPMgr.GetPruductDesc(buyItemIdx);
        
        buyMsg.SetActive(true);
    }

    public void OnClickBuyOK()
    {
        BuyItem();
        buyMsg.SetActive(false);
    }

    public void OnClickBuyNO()
    {
        buyMsg.SetActive(false);
    }

    public void BuyItem()
    {
        GameManager.Instance.IAPMgr.Purchase(buyItemIdx);
    }

    public void OnClickAsk() {
        GameManager.Instance.StatMgr.ContactMe();
    }

}
