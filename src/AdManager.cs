/*
 * Owns one wrapper per ad network and forwards show requests to it. The Unity Ads and Vungle
 * wrappers are built in Awake, and the AdColony wrapper is built later, in Start.
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
	private Ad_UnityAds ad_unityAds;
	private Ad_Vungle ad_vungle;
	private Ad_Adcolony ad_adcolony;

	public delegate void OnVideoComplete();

	void Awake()
	{
		Debug.Log("initialize AdManager...");

		ad_unityAds = new Ad_UnityAds(this);
		ad_vungle = new Ad_Vungle();
	}

	void Start()
	{
		ad_adcolony = new Ad_Adcolony();
	}

	public void ShowAD_UnityAds(OnVideoComplete pDeligate)
	{
		ad_unityAds.ShowAD(pDeligate);
	}

	public void ShowAD_Vungle() {
		ad_vungle.ShowAD();
	}

	public bool ShowAD_Adcolony(OnVideoComplete pDeligate)
	{
		return ad_adcolony.ShowAD(pDeligate);
	}
}
