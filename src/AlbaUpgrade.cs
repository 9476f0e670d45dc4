/*
 * Upgrade button for one worker slot, built on UpgradeBtn. Its costs and values come from stat.bm
 * and its level comes from stat.albaLv. A slot stays locked until the previous worker reaches
 * level 10, and slot 0 never locks. A long press opens the bulk level-up panel and passes it the
 * bulk upgrade and cost methods as callbacks. Single upgrades are refused while that panel is
 * open.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlbaUpgrade : UpgradeBtn
{
	public Image hireLockPic_pre;
	
	public LvUpAll lvUpAll;
	
	void Start()
	{
		hireLockPic.sprite = pic.sprite =
			Resources.Load<Sprite>(picPath + index);
		hireLockPic_pre.sprite = Resources.Load<Sprite>(picPath + (index - 1));
		hireDesc.text = targetName + " Hire";
		hirePrice.text = CurrencyConverter.GetStr(GetHireCost());
		// A worker that is already hired skips the hire overlay.
		if (lv > 0) hireLock.SetActive(false);
		UpdateScreen();
	}
	
	protected override uint lv { get { return stat.albaLv[index]; } }
	protected override string picPath { get { return "Images/AlbaIcon/"; } }
	
	protected override string GetTitle()
	{
		return albaName + " Lv." + lv;
	}
	
	protected override string GetDesc()
	{
		return "+ " + CurrencyConverter.GetStr(stat.bm.GetAlbaGPS(index));
	}
	
	protected override float GetUpgradeCost()
	{
		return stat.bm.GetAlbaUpgradeCost(index, 1);
	}
	
	protected override float GetHireCost()
	{
		return stat.bm.GetAlbaHireCost(index);
	}
	
	protected override bool DoUpgrade()
	{
		// While the bulk panel is open, a single tap does nothing and returns false.
		return lvUpAll.IsOpened ? false : stat.AlbaLvUp(index);
	}
	
	protected override bool DoHire()
	{
		return stat.AlbaHire(index);
	}
	
	private float GetUpgradeCostAll(uint cnt)
	{
		return stat.bm.GetAlbaUpgradeCost(index, cnt);
	}
	
	private void DoUpgradeAll(uint cnt, float cost)
	{
		stat.AlbaLvUpAll(index, cnt, cost);
	}
	
	public void OnLongPressed()
	{
		// The panel later calls back with a count; GetUpgradeCostAll prices it and DoUpgradeAll
		// spends it.
		lvUpAll.Open(DoUpgradeAll, GetUpgradeCostAll);
	}
	
	private void ShowCard()
	{
		// Only indices that have an entry in CardList.ALBA show a card.
		if (index < CardList.ALBA.Length)
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.ALBA[index]);
	}
	
	private string albaName { get { return Config.ALBA_NAMES[index]; } }
	private string prev_albaName
	{
		get
		{
			return index == 0 ? string.Empty : Config.ALBA_NAMES[index - 1];
		}
	}
	
	private uint prev_albaLv
	{
		get
		{
			// The value 999 keeps slot 0 above the level-10 gate in IsLocked.
			return index == 0 ? 999u : stat.albaLv[index - 1];
		}
	}
	
	protected override bool IsLocked()
	{
		// For example, with the previous worker at level 9 the lock shows "10 Lv" and the method
		// returns true; at level 10 the slot unlocks.
		if (prev_albaLv >= 10u)
		{
			locked.SetActive(false);
			return false;
		}
		else
		{
			locked.GetComponentInChildren<Text>().text = "10 Lv";
			locked.SetActive(true);
			return true;
		}
	}
}
