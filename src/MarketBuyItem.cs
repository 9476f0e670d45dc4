/*
 * Sets up one shop tile for product index buyItemIdx, which is set per tile and defaults to 0. On
 * Start it fills the description and store price, and loads the sprite from Resources under
 * "Images/". A click forwards the index to Market's confirmation dialog. The lookups cover indexes
 * 0 to 4 and return empty strings for any other index.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarketBuyItem : MonoBehaviour
{

    public Market marketScript;

    public Text title;
    public Text desc;
    public Text cost;
    public Image pic;
    
    public int buyItemIdx = 0;

    void Start()
    {
        UpdateScreen();
    }

    void UpdateScreen()
    {
        desc.text = GetDesc(buyItemIdx);
        cost.text = GameManager.Instance.IAPMgr.GetPruductPrice(buyItemIdx);

		// Example: index 2 loads "Images/m500"; an index outside 0 to 4 gives the bare path
		// "Images/".
		pic.sprite = Resources.Load<Sprite>("Images/" + GetImg(buyItemIdx));
		Debug.Log("Images/" + GetImg(buyItemIdx));
    }

    public void OnClickItem()
    {
        marketScript.OpenBuyMsg(buyItemIdx);
    }

    string GetTitle(int idx)
    {
        string prefix = "+";

        switch (idx)
        {
            case 0: return prefix + " 50";
            case 1: return prefix + " 100";
            case 2: return prefix + " 500";
            case 3: return prefix + " 2500";
            case 4: return prefix + " 5000";
        }
        return string.Empty;
    }

    string GetDesc(int idx)
    {
        string msg1 = "+ 00";
        string msg2 = "+ GM 00";
        string msg3 = "+ (00 + 11)";
        string msg4 = "+ (GM 00 + 11)";

        switch (idx)
        {	
			// The replacement order matters. For index 2, "00" becomes "500" and then "11" becomes
			// "100", giving "+ (500 + 100)". Replacing "11" first would leave "+ (00 + 100)", and
			// the later "00" pass would also alter the "100".
			case 0: return msg1.Replace("00", "50");
            case 1: return msg3.Replace("00", "100").Replace("11", "20");
            case 2: return msg3.Replace("00", "500").Replace("11", "100");
            case 3: return msg3.Replace("00", "2500").Replace("11", "500");
			case 4: return msg3.Replace("00", "5000").Replace("11", "1000");
        }
        return string.Empty;
    }
	
	string GetImg(int num)
    {
        switch (num)
        {
            case 0: return "m50";
            case 1: return "m100";
            case 2: return "m500";
            case 3: return "m2500";
            case 4: return "m5000";   
        }
        return string.Empty;
    }

}
