/*
 * Sell button for one asset index, mirroring BuyAssetBtn with the cover logic inverted. The cover
 * shows while the asset is not owned. While enabled, the button refreshes once a second with the
 * purchase price and the current resale price.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SellAssetBtn : MonoBehaviour
{
	public Text title;
	public Text priceInit;
	public Text priceCurrent;
	public Image pic;
	public GameObject hide;
	public Text hideTitle;
	public uint index;
	
	private AssetManager mgr { get { return GameManager.Instance.AssetMgr; } }
	
	private string picPath { get { return "Images/AssetIcon/"; } }
	
	private Coroutine co;
	
	void Start()
	{
		title.text = Config.ASSET_NAMES[index];
		pic.sprite = Resources.Load<Sprite>(picPath + index);
		hideTitle.text = Config.ASSET_NAMES[index] + "이(가) 없습니다";
	}
	
	void OnEnable()
	{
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
			// Rechecked every tick, because SellAll can empty this slot while the button is shown.
			ChkHideBtn();
			priceInit.text = "구입가  : " +
				CurrencyConverter.GetStr(mgr.GetInitPrice(index)) + "원";
			// The current price rises with time owned, so it changes between refreshes.
			priceCurrent.text = "현재가 : " +
				CurrencyConverter.GetStr(mgr.GetCurrentPrice(index)) + "원";
			yield return new WaitForSeconds(1f);
		}
	}
	
	private void ChkHideBtn()
	{
		if (!mgr.IsAlreadyBuy(index))
			hide.SetActive(true);
		else
			hide.SetActive(false);
	}
	
	public void OnClickSell()
	{
		if (mgr.Sell(index))
			ChkHideBtn();
	}
}
