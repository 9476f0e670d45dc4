/*
 * Abstract base holding a monster sprite, its manager and an HP count that is clamped at zero.
 * Reaching zero triggers the death animation. Dead asks the manager to run "Disappear" after 1 s,
 * so it is MonsterManager's Disappear that runs, not this class's. This class's Disappear fades
 * the sprite over 2 s with DOTween.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public abstract class Monster
{
    #region 프로퍼티
    protected GameObject sprite;
    protected MonsterManager mgr;

    float _hp;
    float _hp_max;
    #endregion

    public bool isBoss {
        get { return GameManager.Instance.StageMgr.IsBossStage(); }
    }
    public void Init(MonsterManager mm)
    {
        mgr = mm;
    }

    public void GiveDamage(float damage)
    {
        _hp -= damage;
        // HP stays at zero, so any further damage calls Dead again.
        if (_hp <= 0)
        {
            _hp = 0;
            Dead();
        }
    }
    public void Idle()
    {
        sprite.GetComponent<Animator>().SetBool("isAttacked", false);
    }
    public void Attacked()
    {
        sprite.GetComponent<Animator>().SetBool("isAttacked", true);
    }
    public void Dead()
    {
        sprite.GetComponent<Animator>().SetBool("isDead", true);
        // Invoke finds the method by name on the manager object.
        mgr.Invoke("Disappear", 1);
    }
    public void Disappear()
    {
        sprite.GetComponent<Image>().DOFade(0, 2).SetEase(Ease.OutSine).OnComplete(EndDead);
    }
    void EndDead()
    {
    }
}
