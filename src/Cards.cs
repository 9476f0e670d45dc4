/*
 * Two card kinds. AssetCard unhides once its asset's assetTime is positive, and BossCard once the
 * alba at the same idx has a level above zero. A click opens the card set at that idx in CardList.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssetCard : Card {
	public uint idx;

	protected override void SetTitle() {
		title.text = Config.ASSET_NAMES[idx];
	}

	protected override void ChkHidden() {
		if(GameManager.Instance.StatMgr.assetTime[idx] > 0) {
			hide.SetActive(false);
		}
	}

	public override void OnClickCard() {
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.ASSET[idx]);
	}
}

public class BossCard : Card {
	public uint idx;

	protected override void SetTitle() {
		title.text = Config.ALBA_NAMES[idx];
	}

	protected override void ChkHidden() {
		if(GameManager.Instance.StatMgr.albaLv[idx] > 0) {
			hide.SetActive(false);
		}
	}

	public override void OnClickCard() {
		GameManager.Instance.ObjMgr.ShowCardMessage(CardList.ALBA[idx]);
	}
}
