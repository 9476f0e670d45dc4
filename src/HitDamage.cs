/*
 * Shows a floating damage number: Play writes the value, then fades the text and moves it up to
 * local y 100 over 0.6 s, destroying the object when the move ends.
 */
using UnityEngine;
using DG.Tweening;

public class HitDamage : MonoBehaviour {
	public HitDamage () {

	}

	public void Play (uint dmg) {
		this.GetComponent<UnityEngine.UI.Text>().text = "-" + dmg.ToString();
		this.GetComponent<UnityEngine.UI.Text>().DOFade (0f, 0.6f).SetEase(Ease.OutSine);
		this.transform.DOLocalMoveY(100, 0.6f).SetEase(Ease.OutSine).OnComplete(Kill);
	}
	private void Kill () {
		Destroy(this.gameObject);
	}
}
