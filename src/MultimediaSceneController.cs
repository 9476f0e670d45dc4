/*
 * On start, wraps SampleTexture in a sprite that covers the whole texture with a centered pivot
 * and shows it in SampleImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultimediaSceneController : MonoBehaviour {
	public Image SampleImage;
	public Texture2D SampleTexture;


	void Start() {
		SampleImage.sprite = Sprite.Create(SampleTexture, new Rect(0, 0, SampleTexture.width, SampleTexture.height), new Vector2(0.5f, 0.5f));
	}

	public void PickImage() {
	}

	public void SaveScreenshot() {
	}
}
