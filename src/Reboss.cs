/*
 * Slides a popup in and closes it after 30 seconds or on request. When the object is destroyed,
 * the stage is stepped back unless the player restarted with a booster, either by watching an ad
 * or by spending one cash.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Reboss : MonoBehaviour {

	public GameObject container;
	/// <summary>
	/// Starts true, so every closing path except RestartWithBooster sends the stage back in
	/// OnDestroy.
	/// </summary>
	private bool failBoss = true;

	private void Start()
	{
		container.transform.DOLocalMoveY(500f,1f).From().SetEase(Ease.OutExpo);

		Invoke("AutoClose",30f);
	}

	private void OnDestroy()
	{		
		if(failBoss)
		{
			GameManager.Instance.StageMgr.PrevStage();
		}
	}

	public void OnClickClose()
	{
		failBoss = true;
		CloseWin();
	}

	private void AutoClose()
	{
		failBoss = true;
		CloseWin();
	}



	public void OnClickButton1()
	{
		ShowAd();
	}

	public void OnClickButton2()
	{
		if(GameManager.Instance.StatMgr.cash >= 1)
		{
			GameManager.Instance.StatMgr.cash--;
			RestartWithBooster();
		}
	}

	private void ShowAd()
	{
		GameManager.Instance.AdMgr.ShowAD_UnityAds(OnFinishedAds);
	}

	private void OnFinishedAds()
	{
		RestartWithBooster();
	}

	private void CloseWin()
	{
		Destroy(gameObject);
	}

	private void RestartWithBooster()
	{
		// Cleared before CloseWin so that OnDestroy skips PrevStage.
		failBoss = false;
		GameManager.Instance.StageMgr.Restart(true);
		CloseWin();
	}
}
