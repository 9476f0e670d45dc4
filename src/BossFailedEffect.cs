/*
 * Slides a boss-failed banner in from the left and keeps it shown. It then slides the banner out
 * to the right, and once that finishes it hides the banner and opens the PrefebList.Reboss
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BossFailedEffect : MonoBehaviour
{
    public Text boss;

    public void Show()
    {
        this.gameObject.SetActive(true);
        transform.DOLocalMoveX(-500f, 1f).From().SetEase(Ease.OutExpo);

        // The 1 s entrance finishes a second before Hide begins.
        Invoke("Hide", 2.0f);
    }

    void Hide()
    {
        transform.DOLocalMoveX(500f, 1f).SetEase(Ease.OutExpo).OnComplete(EndHide);
    }

    void EndHide()
    {
        this.gameObject.SetActive(false);
        transform.DOLocalMoveX(0, 0);
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Reboss);
     }
}
