/*
 * Sell screen panel. While enabled, it repeats AssetMenu's once-a-second display of total asset
 * value and increase rate, and it has a button that sells every owned asset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AssetSell : MonoBehaviour
{
	public Text totalPriceTxt;
	public Text totalIncreaseTxt;
	
	private Coroutine co;
	
	void OnEnable()
	{
        StartUpdateScreen();
	}
	
	void OnDisable()
	{
        // Each OnEnable starts a new loop, so the old one is stopped here.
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
            totalPriceTxt.text = "총 자산 : " +
                CurrencyConverter.GetStr(GameManager.Instance.AssetMgr.GetTotalPrice()) + "원";

            totalIncreaseTxt.text = "자산 증가 : " +
                CurrencyConverter.GetStr(GameManager.Instance.AssetMgr.GetTotalIncreaseRate()) + "원/초";

            yield return new WaitForSeconds(1f);
        }
    }
	
	public void OnClickSellAll()
	{
		// Pays each owned asset at its current price and saves once.
		GameManager.Instance.AssetMgr.SellAll();
	}
}
