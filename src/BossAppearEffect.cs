/*
 * Shows a boss banner, picking the super-boss text when the stage reports one, and slides it in
 * from the left. After holding, it slides the banner out to the right, and the boss battle starts
 * only after that exit tween completes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BossAppearEffect : MonoBehaviour
{
    public Text boss;
	public Text superBoss;

    public void Show()
    {
		if (GameManager.Instance.StageMgr.IsSuperBossStage ())
		{
			boss.gameObject.SetActive (false);
			superBoss.gameObject.SetActive (true);
		}
		else
		{
			boss.gameObject.SetActive (true);
			superBoss.gameObject.SetActive (false);
		}


		this.gameObject.SetActive(true);
        transform.DOLocalMoveX(-500f, 0.5f).From().SetEase(Ease.OutExpo);

        // Hide runs by name after one second, and the 0.5 s entrance covers half of that time.
        Invoke("Hide", 1.0f);
    }

    void Hide()
    {
        transform.DOLocalMoveX(500f, 0.5f).SetEase(Ease.OutExpo).OnComplete(EndHide);
    }

    void EndHide()
    {
        this.gameObject.SetActive(false);
        // Resets x to 0 so the next Show's From tween ends in place.
        transform.DOLocalMoveX(0, 0);
        GameManager.Instance.StageMgr.StartBossBattle();
    }

}
