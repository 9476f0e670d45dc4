/*
 * Shows one rebirth upgrade, chosen by idx, and lets the player buy its next level. Start loads
 * the picture and type icon once from Resources. Update rebuilds the title, description and button
 * text every frame from the StatManager's rebirth level, and tints this object's Image by whether
 * rbCoin covers the cost. A click forwards to RebirthLvUp only while the level is under the
 * configured maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class RebirthUpgrade : MonoBehaviour {

	public Text title;
	public Text desc;
	public Text buttonDesc;
	public Image pic;
	public Image icon;

	public uint idx;

	private StatManager stat
	{
		get { return GameManager.Instance.StatMgr; }
	}

	public void OnClickUpgrade()
	{
		// This guard only stops levelling past the maximum; whether the player can afford it is
		// not checked here.
		if(stat.rebirthLv[idx] < Config.REBIRTH_LEVEL_MAX[idx])
			GameManager.Instance.StatMgr.RebirthLvUp(idx);
	}

	private void Start()
	{
		pic.sprite = Resources.Load<Sprite>("Images/RebirthIcon/"+idx);
		icon.sprite = Resources.Load<Sprite>("Images/RebirthIconType/"+idx);
	}

	private void Update()
	{
		title.text = string.Format("{0} Lv {1}",Config.REBIRTH_NAMES[idx],stat.rebirthLv[idx]);

		// There are three display states: at or over the maximum shows MAX; a level above zero
		// shows the cost and the next gain; level zero shows a BUY prompt with the value the first
		// level would give.
		if(stat.rebirthLv[idx] >= Config.REBIRTH_LEVEL_MAX[idx])
		{
			title.text = string.Format("{0} MAX",Config.REBIRTH_NAMES[idx]);
			desc.text = string.Format(Config.REBIRTH_DESCS[idx],GetDamage());
			buttonDesc.text = "MAX";
		}
		else if(stat.rebirthLv[idx] > 0)
		{
			title.text = string.Format("{0} Lv {1}",Config.REBIRTH_NAMES[idx],stat.rebirthLv[idx]);
			desc.text = string.Format(Config.REBIRTH_DESCS[idx],GetDamage());
			// For a cost of 12345 and a gain of 5, the button reads "12,345", a new line, then "
			// +5%".
			buttonDesc.text =  string.Format("{0:#,##0}"+"\n"+" +"+"{1}%",GetCost(),GetNextDamageDiff());
		}
		else
		{
			title.text = string.Format("{0} BUY",Config.REBIRTH_NAMES[idx]);
			desc.text = string.Format(Config.REBIRTH_DESCS[idx],GetFirstDamage());
			buttonDesc.text = string.Format("{0:#,##0}",GetCost());
		}

		if(stat.rbCoin >= GetCost())
		{
			GetComponent<Image>().color = Config.CLR_AFFORDABLE;
		}
		else
		{
			GetComponent<Image>().color = Config.CLR_NO_MONEY;
		}
	}

	private string GetDamage()
	{
		return CurrencyConverter.GetStr(GameManager.Instance.StatMgr.bm.GetRbValue(idx));
	}

	private string GetFirstDamage()
	{
		return CurrencyConverter.GetStr(GameManager.Instance.StatMgr.bm.GetNextRbValue(idx));
	}
	private uint GetNextDamageDiff()
	{
		// This is the next-level value minus the current value, cast to uint.
		return (uint)(GameManager.Instance.StatMgr.bm.GetNextRbValue(idx)-GameManager.Instance.StatMgr.bm.GetRbValue(idx));
	}

	private uint GetCost()
	{
		return GameManager.Instance.StatMgr.bm.GetRbUpgradeCost(idx);
	}
}
