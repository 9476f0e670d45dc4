/*
 * Rate-us popup created on a new GameObject with a title and message. OK reports YES and Cancel
 * reports DECLINED through OnComplete, and either choice destroys the popup.
 */
using UnityEngine;

public class WP8RateUsPopUp : WP8PopupBase {
	
	public static WP8RateUsPopUp Create(string title, string message) {
		WP8RateUsPopUp wb = new GameObject("WP8RateUsPopUp").AddComponent<WP8RateUsPopUp>();
		wb.title = title;
		wb.message = message;
		
		wb.init();
		return wb;
	}
	
	
	
	public void init() {
		
		
		
	}
	
	
	
	public void OnOkDel() {
		OnComplete(WP8DialogResult.YES);
		GameObject.Destroy(gameObject);
	}
	
	public void OnCancelDel() {
		OnComplete(WP8DialogResult.DECLINED);
		GameObject.Destroy(gameObject);
	}
}
