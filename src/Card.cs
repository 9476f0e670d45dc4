/*
 * Base card whose Start calls subclass overrides to set the title and then decide whether to
 * reveal it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Card : MonoBehaviour {
	public Text title;
	public GameObject hide;

	void Start() {
		SetTitle();
		ChkHidden();
	}

	protected virtual void SetTitle() {
	}

	protected virtual void ChkHidden() {
	}

	public virtual void OnClickCard() {
	}
}
