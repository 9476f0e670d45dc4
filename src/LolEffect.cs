/*
 * Floating text effect that turns red while isGPCBuff is set. Over one second it drifts by a
 * random offset of up to 250 in x and 200 in y. It also plays its path and animation tweens and
 * destroys itself when the move ends.
 */
using UnityEngine;
using DG.Tweening;

public class LolEffect : MonoBehaviour
{
    public GameObject core;

    public void Play()
    {
        if (GameManager.Instance.StatMgr.isGPCBuff)
        {
            core.GetComponent<UnityEngine.UI.Text>().color = Color.red;
        }

        // Random.value * 2 - 1 spans -1 to 1, so a value of 0.75 gives x = 250 * 0.5 = 125.
        float ramX = 250f * (Random.value * 2.0f - 1.0f);
        float ramY = 200f * (Random.value * 2.0f - 1.0f);

        transform.DOLocalMove(new Vector3(ramX, ramY, 0f), 1f).SetRelative().SetEase(Ease.OutExpo).OnComplete(Kill);
        core.GetComponent<DG.Tweening.DOTweenPath>().DOPlay();
        core.GetComponent<DOTweenAnimation>().DOPlay();
    }

    public void Kill()
    {
        Destroy(gameObject);
    }
}
