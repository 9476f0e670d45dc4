/*
 * Tracks bought assets through StatMgr.assetTime. A value of zero means the asset is not owned,
 * and each second of ownership adds one, which raises its sell price linearly. Init must run
 * first, because it sizes the price cache and starts the once-a-second tick. Buy charges the
 * initial price, Sell pays the current one, and both of them save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AssetManager : MonoBehaviour
{
	public GameObject room;
	
	private float[] currentPrice;
	private float totalPrice;
	
	private StatManager stat { get { return GameManager.Instance.StatMgr; } }
	
	public void Init()
	{
		currentPrice = new float[Config.ASSET_NAMES.Length];
		StartCoroutine(Inflate());
	}
	
	private IEnumerator Inflate()
	{
		while (true)
		{
			UpdateTotalPrice();
			yield return new WaitForSeconds(1f);
		}
	}
	
	/// <summary>
	/// Recomputes every price but sums only owned ones, then ages the owned assets. The total
	/// therefore reflects the prices from before this tick's increment.
	/// </summary>
	private void UpdateTotalPrice()
	{
		totalPrice = 0f;
		for (uint i = 0; i < Config.ASSET_NAMES.Length; i++)
		{
			currentPrice[i] = GetCurrentPrice(i);
			if (IsAlreadyBuy(i))
			{
				totalPrice += currentPrice[i];
				GameManager.Instance.StatMgr.assetTime[i]++;
			}
		}
	}
	
	public float GetTotalPrice() { return totalPrice; }
	
	public bool CanBuy(uint index)
	{
		return stat.gold >= GetInitPrice(index);
	}
	
	public bool IsAlreadyBuy(uint index)
	{
		// A purchase sets the value to 1, so any nonzero value means owned.
		return stat.assetTime[index] != 0;
	}
	
	public bool Buy(uint index)
	{
		if (IsAlreadyBuy(index) || !CanBuy(index)) return false;
		stat.gold -= GetInitPrice(index);
		stat.assetTime[index] = 1;
		stat.Save();
		return true;
	}
	
	public bool Sell(uint index, bool noSave = false)
	{
		if (!IsAlreadyBuy(index)) return false;
		stat.gold += GetCurrentPrice(index);
		stat.assetTime[index] = 0;
		if (!noSave)
			stat.Save();
		return true;
	}
	
	public float GetInitPrice(uint idx)
	{
		return BM_Info.ASSET_INIT_PRICE[idx];
	}
	
	public float GetCurrentPrice(uint idx)
	{
		// For example, an initial price of 1000, a rate of 10 and an assetTime of 31 give 1000 +
		// 10 × 31 = 1310.
		return BM_Info.ASSET_INIT_PRICE[idx] +
			BM_Info.ASSET_INCREASE_RATE[idx] * stat.assetTime[idx];
	}
	
	public void SellAll()
	{
		for (uint i = 0; i < Config.ASSET_NAMES.Length; i++)
			Sell(i, true);
		stat.Save();
		// With everything sold, this drops the total to zero now instead of at the next tick.
		UpdateTotalPrice();
	}
	
	public float GetTotalIncreaseRate()
	{
		float rst = 0f;
		// Sums the per-second growth of the owned assets only.
		for (uint i = 0; i < Config.ASSET_NAMES.Length; i++)
		{
			if (IsAlreadyBuy(i))
				rst += BM_Info.ASSET_INCREASE_RATE[i];
		}
		return rst;
	}
	
	public void ShowRoom()
	{
		room.SetActive(true);
	}
	
	public void HideRoom()
	{
		room.SetActive(false);
	}
}
