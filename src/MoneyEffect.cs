/*
 * Scatters a coin sideways, waits 1–3 seconds, flies it to a fixed local point, then credits its
 * value and destroys it. Play starts the chain and sets coinValue, which EndGoToWallet later adds.
 * Single drops shrink the visual and skip the sound.
 */
using UnityEngine;
using DG.Tweening;

public class MoneyEffect : MonoBehaviour
{
	public GameObject core;
	private float coinValue = 0.0f;
	private bool isSingleDrop = false;

	public void Play (bool pIsSingleDrop = false)
	{
		isSingleDrop = pIsSingleDrop;

		// 화폐 퍼짐
		float curveX = 250 * (Random.value * 2 - 1); // -250 ~ 250
		// Its completion starts the random wait, so every later step hangs off this tween.
		transform.DOLocalMove (new Vector3 (curveX, 0, 0), 2.0f) 
			.SetRelative ()
				.SetEase (Ease.OutSine)
				.OnComplete(WaitRandomly);
		core.GetComponent<DOTweenPath> ().DOPlay ();

		// 보상 설정
		SetCoinValue();

		if (isSingleDrop) 
		{
			// 이펙트 줄이기
			core.transform.DOScale(0.5f, 0f);
		}
		else 
		{
			Invoke ("MakeSound", 1f); // 퍼지다 소리 나는 건 1초 정도 있다
		}
	}

	private void MakeSound()
	{
		GameManager.Instance.soundMgr.SoundPlay (SoundInfo.COIN);
	}

	private void WaitRandomly()
	{
		float randomTime = 1 + Random.value * 2; // 1~3
		Invoke ("GoToWallet", randomTime);
	}

	private void GoToWallet()
	{
		transform.DOLocalMove (new Vector3 (-200, 800, 0), 0.8f)
			.SetEase (Ease.InCubic)
				.OnComplete (EndGoToWallet);
	}

	private void EndGoToWallet()
	{
		GameManager.Instance.StatMgr.AddCoin (coinValue);

		Destroy (gameObject);
	}

	// 코인 하나 당 값
	private void SetCoinValue()
	{
		if (isSingleDrop) 
		{
			coinValue = GameManager.Instance.StatMgr.bm.GetSingleDropReward() * Effect.SINGLE_COIN_RATE;
		} 
		else 
		{
			// Splits the monster reward across its coins, e.g. 100 over 20 coins gives 5 each.
			coinValue = GameManager.Instance.StatMgr.bm.GetMonsterReward() / GameManager.Instance.monster.GetTotalCoin ();
		}
	}
}
