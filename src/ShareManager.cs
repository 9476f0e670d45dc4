/*
 * Captures the screen into a texture, opens the share window, and posts that texture with a fixed
 * hashtag message to Twitter or Facebook. Share subscribes a one-shot handler and calls
 * GetScreenshot, which plays a shutter sound and starts a coroutine that reads the finished frame.
 * The handler then stores the texture, destroying the previous one, and shows ShareWin.
 */
using UnityEngine;
using System.Collections;
using System;

public class ShareManager : MonoBehaviour {

	public Action<Texture2D> OnScreenshotReady;
	private Texture2D screenShotImg;

	public Texture2D GetScreenShotImg(){ return screenShotImg; }

	public void TwitterShare()
	{
		UM_ShareUtility.TwitterShare(GetShareMsg(),screenShotImg);
	}

	public void FacebookShare()
	{
		UM_ShareUtility.FacebookShare(GetShareMsg(),screenShotImg);
	}

	private string GetShareMsg()
	{
		return "#간지러워 #간지러워몬스터";
	}

	public void Share()
	{
		OnScreenshotReady+=OnScreenshotReadyFunc;
		GetScreenshot();
	}

	private void OnScreenshotReadyFunc(Texture2D tex)
	{	
		// Unsubscribes first, so the handler runs once for each Share call.
		OnScreenshotReady-=OnScreenshotReadyFunc;
		if(screenShotImg != null) Destroy(screenShotImg);
		screenShotImg = tex;
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.ShareWin);
	}

	public void GetScreenshot ()
	{
		GameManager.Instance.soundMgr.PlayEffect(EffectInfo.SHUTTER);
		StartCoroutine(SaveScreenshot());
	}

	IEnumerator SaveScreenshot() {
		// ReadPixels has to wait for the end of the frame so that it copies the completed render.
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

		// 전체화면캡쳐 
		// Read screen contents into the texture 
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0); 
		tex.Apply(); 

		if(OnScreenshotReady != null)
			OnScreenshotReady(tex);
	}
}
