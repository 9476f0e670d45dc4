/*
 * Shows one background at a time: SetBG hides the currently shown object, picks the GameObject
 * wired to the given BGList id and activates it.
 */
using UnityEngine;

public class Bg : MonoBehaviour {
	public GameObject bg_normal;
	public GameObject bg_boss_1;
	public GameObject bg_boss_2;
	public GameObject bg_boss_3;
	public GameObject bg_boss_4;
	public GameObject bg_boss_5;
	public GameObject bg_boss_6;
	public GameObject bg_boss_7;
	public GameObject bg_boss_8;
	public GameObject bg_boss_9;
	public GameObject bg_boss_10;
	GameObject currentBG;

	public void SetBG(uint bg) {
		if (currentBG != null) {
			currentBG.SetActive(false);
		}

		if (bg == BGList.NORMAL) {
			currentBG = bg_normal;
		} else if (bg == BGList.BOSS_1) {
			currentBG = bg_boss_1;
		} else if (bg == BGList.BOSS_2) {
			currentBG = bg_boss_2;
		} else if (bg == BGList.BOSS_3) {
			currentBG = bg_boss_3;
		} else if (bg == BGList.BOSS_4) {
			currentBG = bg_boss_4;
		} else if (bg == BGList.BOSS_5) {
			currentBG = bg_boss_5;
		} else if (bg == BGList.BOSS_6) {
			currentBG = bg_boss_6;
		} else if (bg == BGList.BOSS_7) {
			currentBG = bg_boss_7;
		} else if (bg == BGList.BOSS_8) {
			currentBG = bg_boss_8;
		} else if (bg == BGList.BOSS_9) {
			currentBG = bg_boss_9;
		} else if (bg == BGList.BOSS_10) {
			currentBG = bg_boss_10;
		}
		// An id that matches none of the branches leaves currentBG as the previous background,
		// which is reactivated here after being hidden above.
		currentBG.SetActive(true);
	}

}
