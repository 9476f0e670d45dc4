/*
 * Paged card viewer. Show looks up the set's page count and sets up the buttons, and ShowCard
 * loads the current page under bg through the object manager. Each navigation destroys the shown
 * page before loading another. The game stays paused while the viewer exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardMessage : MonoBehaviour {
	public GameObject bg;
	public Button skipButton;
	public Button prevButton;
	public Button nextButton;
	public Button endButton;
	public Button pageClicker;

	string cardSetName;
	int cardNum = 0;
	int cardMax;

	GameObject card;

	void OnDestroy() {
		GameManager.Instance.pause = false;
	}

	void Update() {
		// Set every frame, so the pause holds even if other code clears it; OnDestroy releases it.
		GameManager.Instance.pause = true;
	}

	public void Show(string pCardSetName) {
		cardSetName = pCardSetName;
		cardNum = 1;
		if (!CardList.CARD_MAX.TryGetValue(cardSetName, out cardMax)) {
			// Unknown sets are treated as single pages.
			cardMax = 1;
		}

		if (cardMax == 1) {
			skipButton.gameObject.SetActive(false);
			prevButton.gameObject.SetActive(false);
			nextButton.gameObject.SetActive(false);
			pageClicker.gameObject.SetActive(true);
		} else {
			skipButton.gameObject.SetActive(true);
			prevButton.gameObject.SetActive(false);
			nextButton.gameObject.SetActive(true);
			pageClicker.gameObject.SetActive(false);
		}

		endButton.gameObject.SetActive(false);

		ShowCard();
	}

	void ShowCard() {
		if (cardMax == 1) {
			card = GameManager.Instance.ObjMgr.ShowMessage("Cards/" + cardSetName, bg);
		} else {
			if (cardNum == 1) {
				prevButton.gameObject.SetActive(false);
			} else {
				prevButton.gameObject.SetActive(true);
			}
			// The "0#" format pads to two digits, so page 3 of Intro loads "Cards/Intro/03".
			card = GameManager.Instance.ObjMgr.ShowMessage("Cards/" + cardSetName + "/" + cardNum.ToString("0#"), bg);
		}
	}

	public void OnClickPrev() {
		if (card != null) {
			Destroy(card);
		}
		if (cardNum > 1) {
			cardNum--;
			ShowCard();
		}
	}

	public void OnClickNext() {
		if (card != null) {
			Destroy(card);
		}
		cardNum++;
		ShowCard();
		// On the last page only End remains, and it destroys the viewer.
		if (cardNum == cardMax) {
			skipButton.gameObject.SetActive(false);
			prevButton.gameObject.SetActive(false);
			nextButton.gameObject.SetActive(false);
			endButton.gameObject.SetActive(true);
		}
	}

	public void OnClickSkip() {
		EndCard();
	}

	public void OnClickEnd() {
		EndCard();
	}
	void EndCard() {
		if (card != null) {
			Destroy(card);
		}
		Destroy(gameObject);
	}
}
