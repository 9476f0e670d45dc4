/*
 * Shop button for the tickle action at index. Every frame it reloads the icon, shows the price and
 * buff from BalanceManager, and tints itself. It turns white with "OK" when owned, green when gold
 * covers the cost, and pink otherwise. A click buys through StatManager only if the action is not
 * yet owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyTickleAction : MonoBehaviour {
	public Text buttonDesc;
	public Image pic;
	public Text desc;
	public uint index;

	StatManager stat {
		get {
			return GameManager.Instance.StatMgr;
		}
	}

	void Update() {
		pic.sprite = Resources.Load<Sprite>("Images/TickleActionIcon/" + index);
		buttonDesc.text = CurrencyConverter.GetStr(GetCost());
		desc.text = "+ " + GetBuff() + "%";

		if (stat.tickleAction[index]) {
			GetComponent<Image>().color = Config.CLR_NORMAL;
			buttonDesc.text = "OK";
		} else if (stat.gold >= GetCost()) {
			GetComponent<Image>().color = Config.CLR_AFFORDABLE;
		} else {
			GetComponent<Image>().color = Config.CLR_NO_MONEY;
		}
	}

	uint GetBuff() {
		return stat.bm.GetTickleActionBuff(index);
	}

	float GetCost() {
		return stat.bm.GetTickleActionCost(index);
	}

	public void OnClickBuy() {
		if (!stat.tickleAction[index]) {
			stat.BuyTickleAction(index);
		}
	}
}
