/*
 * Asset screen controller. Enabling it shows the room, pauses the game, switches the music and
 * starts a once-a-second refresh of the total value and growth rate. Disabling it reverses each of
 * those steps and stops the refresh. OpenMenu and CloseMenu track a single sub-panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AssetMenu : MonoBehaviour
{
	public MainMenu mainMenu;
	private GameObject enabledMenu;
	
	public Text totalPriceTxt;
	public Text totalIncreaseTxt;
	
	private Coroutine co;
	
	/// <summary>
	/// Returns false if no sub-panel was ever opened or if it has been hidden since.
	/// </summary>
	public bool IsEnabled()
	{
		if (enabledMenu == null) return false;
		if (!enabledMenu.activeSelf) return false;
		return true;
	}
	
	void OnEnable()
	{
		GameManager.Instance.AssetMgr.ShowRoom();
		GameManager.Instance.pause = true;
		GameManager.Instance.soundMgr.PlayBGM(MusicInfo.ASSET_ROOM);
		StartUpdateScreen();
	}
	
	void OnDisable()
	{
		GameManager.Instance.AssetMgr.HideRoom();
		GameManager.Instance.pause = false;
		GameManager.Instance.soundMgr.PlayBasicBGM();
		// co is set only once OnEnable has run.
		if (co != null) StopCoroutine(co);
	}
	
	public void OpenMenu(GameObject target)
	{
		enabledMenu = target;
		// Opening a new panel does not close the previous one; only the latest is tracked.
		enabledMenu.SetActive(true);
	}
	
	public void CloseMenu()
	{
		if (enabledMenu != null)
			enabledMenu.SetActive(false);
	}
	
	private void StartUpdateScreen()
	{
		co = StartCoroutine(UpdateScreen());
	}
	
	private IEnumerator UpdateScreen()
	{
		while (true)
		{
			// AssetManager updates its total on its own one-second tick, so this text can lag it
			// by up to a second.
			totalPriceTxt.text = "총 자산 : " +
				CurrencyConverter.GetStr(GameManager.Instance.AssetMgr.GetTotalPrice()) + "원";
			
			totalIncreaseTxt.text = "자산 증가 : " +
				CurrencyConverter.GetStr(GameManager.Instance.AssetMgr.GetTotalIncreaseRate()) + "원/초";
			
			yield return new WaitForSeconds(1f);
		}
	}
}
