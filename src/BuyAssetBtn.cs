/*
 * Buy button for one asset index. Start fills in the name, icon and initial price. While enabled,
 * the button recolors once a second by affordability, and a cover hides it once the asset is
 * owned. A successful purchase shows the asset's card.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyAssetBtn : MonoBehaviour
{
	public Text title;
	public Text price;
	public Image pic;
	public Image hidePic;
	public GameObject hide;
	public Text hideTitle;
	
	public uint index;

	private AssetManager mgr { get { return GameManager.Instance.AssetMgr; } }

	private string picPath { get { return "Images/AssetIcon/"; } }

	private Coroutine co;
	
	void Start()
	{
		title.text = Config.ASSET_NAMES[index];
		hidePic.sprite = pic.sprite =
			Resources.Load<Sprite>(picPath + index);
		hideTitle.text = Config.ASSET_NAMES[index] + " 구입 완료";
		price.text = CurrencyConverter.GetStr(mgr.GetInitPrice(index));
	}
	
	void OnEnable()
	{
		// Checked on each enable, because a sale on another screen can make the asset buyable
		// again.
		ChkHideBtn();
		StartUpdateScreen();
    }
	
	void OnDisable()
	{
		if (co != null) StopCoroutine(co);
	}

	private void StartUpdateScreen()
	{
		co = StartCoroutine(UpdateScreen());
	}

	private IEnumerator UpdateScreen()
	{
		while (true)
		{
			if (mgr.CanBuy(index))
				GetComponent<Image>().color = Config.CLR_AFFORDABLE;
			else
				GetComponent<Image>().color = Config.CLR_NO_MONEY;
			// Affordability refreshes only once a second, so the color can lag changes to gold.
			yield return new WaitForSeconds(1f);
		}
	}
	
	private void ChkHideBtn()
	{
		if (mgr.IsAlreadyBuy(index))
			hide.SetActive(true);
		else
			hide.SetActive(false);
	}
	
	public void OnClickBuy()
	{
		if (mgr.Buy(index))
        {
			// The cover goes up right away, without waiting for the refresh loop.
			ChkHideBtn();
			GameManager.Instance.ObjMgr.ShowCardMessage(CardList.ASSET[index]);
        }
	}
}
