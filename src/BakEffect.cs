/*
 * Plays a two-stage skill effect each time the object is enabled. The before image flies and spins
 * in, then damage equal to tap power times the bak skill's power hits the monster. After that, the
 * after image is shown and faded out. Both images are hidden on enable so that a replay starts
 * from a clean state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class BakEffect : MonoBehaviour
{
    public GameObject before;
    public GameObject after;

    void OnEnable()
    {
        before.SetActive(false);
        after.SetActive(false);
        StartCoroutine(Process());
    }

    IEnumerator Process()
    {
        before.SetActive(true);

        // From() makes these tweens start at x = -500 and 180 degrees and end at the current pose,
        // which lines up with the 2-second wait below.
        before.transform.DOLocalMoveX(-500f, 2f).From().SetEase(Ease.OutSine);
        before.transform.DOLocalRotate(new Vector3(0, 0, 180), 2f).From().SetEase(Ease.OutSine);

        yield return new WaitForSeconds(2f);

        GameManager.Instance.monster.AttackByHero(
            GameManager.Instance.StatMgr.gpc * GameManager.Instance.hero.SkillMgr.Skill_bak.power
        );

        GameManager.Instance.soundMgr.PlayEffect(EffectInfo.BIG_LAUGH);
        before.SetActive(false);
        // Snaps x back to 0 instantly for the next play.
        before.transform.DOLocalMoveX(0, 0f);
        after.SetActive(true);

        yield return new WaitForSeconds(2f);

        after.GetComponent<Image>().DOFade(0, 1f).SetEase(Ease.OutSine);

        yield return new WaitForSeconds(1f);
        
        after.SetActive(false);
        // Restores full alpha instantly so the next run shows the after image opaque.
        after.GetComponent<Image>().DOFade(1, 0);
    }
}
