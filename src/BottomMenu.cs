/*
 * Bottom bar click handlers, each asking the object manager to open its panel: cards, options,
 * sounds or cloud save.
 */
using UnityEngine;

public class BottomMenu : MonoBehaviour {

	public void OnClickCard() {
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Cards);
	}

	public void OnClickSetting() {
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Option);
	}

	public void OnClickSound() {
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Sounds);
	}

	public void OnClickSave() {
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CloudSave);
	}
}
