/*
 * Single-button popup built on a new GameObject by Create. Its callback reports YES through
 * OnComplete and then destroys the popup object.
 */
using UnityEngine;

public class WP8Message : WP8PopupBase {
	
	
	public static WP8Message Create(string title, string message) {
		WP8Message wb = new GameObject("WP8Message").AddComponent<WP8Message>();
		wb.title = title;
		wb.message = message;
		
		wb.init();
		return wb;
	}
	
	
	
	public void init() {
		
		
		
	}
	
	
	
	public void onPopUpCallBack() {
		OnComplete(WP8DialogResult.YES);
		GameObject.Destroy(gameObject);
	}
	
	
}
