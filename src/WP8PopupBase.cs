/*
 * Holds a popup's title, message and OnComplete callback, which defaults to a no-op.
 */
using System;
using UnityEngine;

public class WP8PopupBase : MonoBehaviour {
	public string title;
	public string message;
	
	
	public System.Action<WP8DialogResult> OnComplete = delegate(WP8DialogResult obj) {
	};
	
}
