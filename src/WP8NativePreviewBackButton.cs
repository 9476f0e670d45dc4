/*
 * Persistent back button. Awake keeps the object across scene loads and records the scene that is
 * active at creation. OnGUI draws a green Back button only while a different scene is active, and
 * pressing it reloads the recorded scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WP8NativePreviewBackButton : WPNFeaturePreview {

	private string initalSceneName = "scene";

	public static WP8NativePreviewBackButton Create() {
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
	}

	void Awake() {
		DontDestroyOnLoad(gameObject);
		initalSceneName = SceneManager.GetActiveScene().name;
	}
	

	void OnGUI() {
		float width = 120f;
		// With a 120-wide button, x is the screen width minus 144 and y is 24.
		float x = Screen.width - width * 1.2f;
		float y = width * 0.2f;

		if(! SceneManager.GetActiveScene().name.Equals(initalSceneName)) {
			Color oldColor = GUI.color;
			GUI.color = Color.green;
			if(GUI.Button(new Rect(x, y, width, width* 0.4f), "Back")) {
				SceneManager.LoadScene(initalSceneName);
			}
			GUI.color = oldColor; 
		}
	}
}
