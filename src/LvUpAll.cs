/*
 * Runs a pop-up offering x10 and x100 level-ups through delegates supplied by the caller, and
 * closes it after a second without clicks. Open stores the level-up and cost delegates, prices
 * both buttons and shows them. One second later a coroutine starts that checks once per second
 * whether a successful click happened since the last check. The first idle check closes the panel.
 * OnEnable closes it, so the panel always starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LvUpAll : MonoBehaviour {

    public GameObject lvUp10;
	public GameObject lvUp100;
    public Text price10Txt;
	public Text price100Txt;

    /// <summary>
    /// Receives the number of levels and the cost already computed for that many levels.
    /// </summary>
    public delegate void OnLvUp(uint cnt, float cost);
    public delegate float GetCost(uint cnt);

    OnLvUp LvUpFunc;
    GetCost GetCostFunc;
    bool IsOpen;
    /// <summary>
    /// Set on open and after each check that saw activity; a successful click clears it, which
    /// keeps the panel open for another check.
    /// </summary>
    bool noClick;
    Coroutine co_closeLvUp;
    float cost10;
    float cost100;

    public bool IsOpened { get { return IsOpen; } }

    void OnEnable()
    {
        Close();
    }

    public void Open(OnLvUp pLvUp, GetCost pCost)
    {
        // A second Open while the panel is open is ignored, so the first pair of delegates stays
        // in effect.
        if (IsOpen) return;
        LvUpFunc = pLvUp;
        GetCostFunc = pCost;

        UpdateScreen();
        
        lvUp10.SetActive(true);
        lvUp100.SetActive(true);
        IsOpen = true;

        noClick = true;

        Invoke("StartClosing", 1);
    }

    void StartClosing()
    {
        co_closeLvUp = StartCoroutine(ChkCloseLvUp());
    }

    void UpdateScreen()
    {
        cost10 = GetCostFunc(10);
        cost100 = GetCostFunc(100);

        price10Txt.text = CurrencyConverter.GetStr(cost10) + "원";
		price100Txt.text = CurrencyConverter.GetStr(cost100) + "원";
        
        if (GameManager.Instance.StatMgr.gold < cost10)
        {
            lvUp10.GetComponent<Image>().color = Config.CLR_DARK;
        }
        else {
            lvUp10.GetComponent<Image>().color = Config.CLR_NORMAL;
        }
		if (GameManager.Instance.StatMgr.gold < cost100)
        {
            lvUp100.GetComponent<Image>().color = Config.CLR_DARK;
        }
        else {
            lvUp100.GetComponent<Image>().color = Config.CLR_NORMAL;
        }
    }

    IEnumerator ChkCloseLvUp(){
        while (true)
        {
            // Example: opened at t=0, the loop starts at t=1 and checks first at t=2; with no
            // click by then, the panel closes.
            yield return new WaitForSeconds(1);

            if (noClick)
            {
                Close();
                break;
            }
            else
            {
                noClick = true;     
            }
        }
    }

    void Close()
    {
        IsOpen = false;
        lvUp10.SetActive(false);
		lvUp100.SetActive(false);
    }

    public void OnClickLvUp10()
    {
        // With too little gold the click returns before clearing noClick, so it does not count as
        // activity.
        if (GameManager.Instance.StatMgr.gold < cost10) return;

        noClick = false;
        LvUpFunc(10, cost10);
        // Recomputes both prices and colours, since the level-up just changed gold and possibly
        // the costs.
        UpdateScreen();
    }
    public void OnClickLvUp100()
    {
        if (GameManager.Instance.StatMgr.gold < cost100) return;

        noClick = false;
        LvUpFunc(100, cost100);
        UpdateScreen();
    }


}
