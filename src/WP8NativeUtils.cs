/*
 * Provides static ShowPreloader and HidePreloader methods whose bodies are empty.
 */
using UnityEngine;

public class WP8NativeUtils  {
	
	public static void ShowPreloader() {
	}
	
	public static void HidePreloader() {
	}
}
