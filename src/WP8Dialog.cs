/*
 * Two-button popup. Create spawns it on a new GameObject with a title and message. OK reports YES
 * and Cancel reports NO through OnComplete, and each then destroys the object.
 */
using UnityEngine;

public class WP8Dialog : WP8PopupBase {
	
	public static WP8Dialog Create(string title, string message) {
		WP8Dialog wb = new GameObject("WP8Dialog").AddComponent<WP8Dialog>();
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
		OnComplete(WP8DialogResult.NO);
		GameObject.Destroy(gameObject);
	}
}
