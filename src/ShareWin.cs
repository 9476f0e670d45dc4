/*
 * A message window that shows ShareManager's stored screenshot and shares it to Facebook or
 * Twitter, then closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareWin : MsgWin {

	public Image screenShot;

	private void Start()
	{
		// ShareManager must already hold a texture when this window starts; a null one fails on
		// width.
		Texture2D targetTex = GameManager.Instance.shareMgr.GetScreenShotImg();
		Rect rec = new Rect(0, 0, targetTex.width, targetTex.height);

		screenShot.sprite = Sprite.Create(targetTex, rec, new Vector2(0.5f, 0.5f), 100);
	}

	public void OnClickFacebook()
	{
		GameManager.Instance.shareMgr.FacebookShare();
		OnClickCancel();
	}

	public void OnClickTwitter()
	{		
		GameManager.Instance.shareMgr.TwitterShare();
		OnClickCancel();
	}
}
