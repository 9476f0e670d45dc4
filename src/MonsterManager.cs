/*
 * Owns the on-screen monster and its HP. Reset destroys the previous monster, sets HP from the
 * balance manager (scaled up on boss stages) and spawns a random normal or boss prefab. Hero taps,
 * skills and a 0.2 s auto-attack loop all go through GiveDamage, which ignores damage while paused
 * and calls Dead at zero. After a delay based on the player's power, Dead leads to a fade, and
 * EndDead then either respawns or advances the stage. Disappear and EndDead both return early if
 * HP is above zero, so a Reset during the wait cancels the advance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class MonsterManager : MonoBehaviour
{
    /// <summary>
    /// With sound option 1, one laugh plays every LAUGH_RATE taps and the other taps play the tap
    /// sound.
    /// </summary>
    static int LAUGH_RATE = 35;
    static int TOTAL_MONSTER = 16;
    /// <summary>
    /// The starting booster hits for gpc times this value.
    /// </summary>
    static int BOOSTER_POWER = 300;
    static float AUTO_ATTACK_INTERVAL = 0.2f;

    public TimerBar timerBar;
    public Effect effect;
    public HitEffect hitEffect;
    public Albas albas;

    Monster currentMon;
    GameObject currentMonster;
    
    float _hp;
    float _hp_max;

    public float hp { get { return _hp; } }
    public float hp_max { get { return _hp_max; } }
    public bool isAttackable {
        // The animator's isDead flag alone decides attackability, so currentMonster must exist
        // before this is read.
        get { return !currentMonster.GetComponent<Animator>().GetBool("isDead"); }
    }

    int laugh_idx = 0;
    int cnt = 0;

    void Start()
    {
        StartCoroutine(UpdateFunc());
    }

    IEnumerator UpdateFunc()
    {

        while (true)
        {
            if (!GameManager.Instance.pause)
            {
                if (isAttackable)
                {
                    AutoAttack();
                }
            }

            // Auto-attack runs every 0.2 s with a fifth of the gps, so gps is dealt each second.
            yield return new WaitForSeconds(AUTO_ATTACK_INTERVAL);
        }
    }

    void AutoAttack()
    {
        // Example: gps 50 gives 50 x 0.2 = 10 per tick, and five ticks a second deal 50.
        float dps = GameManager.Instance.StatMgr.gps;

        if (dps == 0) return;

        GiveDamage(dps * AUTO_ATTACK_INTERVAL);
    }

    // 클릭으로 인한 몬스터 공격 By Hero
    public void AttackByHero(float damage)
    {
        if (isAttackable) {
            hitEffect.Play(damage);
            MonsterLaugh();
            // While the pig skill is playing, each tap also drops a single coin.
            if ( GameManager.Instance.hero.SkillMgr.Skill_pig.GetState() == SkillManager.STATE.PLAYING)
            {
                effect.Drop_singleMoney();
            }
            Laugh();
            GiveDamage(damage);	
        }
    }

    public void AttackByStartingBooster() {
        AttackByHero(GameManager.Instance.StatMgr.gpc * BOOSTER_POWER);
    }
	
	public void MonsterLaugh(){
		currentMonster.GetComponent<Animator>().SetBool("isAttacked", true);
	}

    // 스킬 발동을 통한 몬스터 공격
    public void AttackBySkill(float damage)
    {
        if (isAttackable) GiveDamage(damage);
    }

    void GiveDamage(float damage)
    {
        // While paused, no damage lands from any source: taps, skills or auto-attack.
        if (GameManager.Instance.pause) return;

        _hp -= damage;
        if (_hp <= 0)
        {
            _hp = 0;
            Dead();
        }
    }

    #region 스테이지 제어
    public string GetBossName()
    {
        // Example: stage 30 gives 30 / 10 - 1 = 2, so ALBA_NAMES[2].
        int index = ((int)GameManager.Instance.StageMgr.stage / 10) - 1;
        return Config.ALBA_NAMES[index];
    }

    public void SetIdle()
    {
		// Guards against being called before the first Reset, and only clears the hit pose on a
		// living monster.
		if(currentMonster != null && isAttackable) currentMonster.GetComponent<Animator>().SetBool("isAttacked", false);
    }
    void Dead()
    {
        //몬스터 기쁘게 죽게 하기
        currentMonster.GetComponent<Animator>().SetBool("isDead", true);
        // A dead monster hides the boss escape button and the timer bar.
        GameManager.Instance.StageMgr.bossOutBtn.gameObject.SetActive(false);
        timerBar.Hide();
        effect.Play_moneyDrop();

        //몬스터 사라지기 대기
        Invoke("Disappear", GetDelayByPower());
    }
    /// <summary>
    /// Estimates how long the unscaled monster HP takes to clear at gpc + gps. Before the first rb
    /// (rbTotal &lt; 1) it always returns 0.5 s. Example: HP 400, power 100 gives 4 s, so 0.2 s.
    /// With power zero, the float division gives infinity or NaN, and both fall through to 0.5 s.
    /// </summary>
    float GetDelayByPower()
    {
        float power = GameManager.Instance.StatMgr.gpc + GameManager.Instance.StatMgr.gps;
        float estimationTime = GameManager.Instance.StatMgr.bm.GetMonsterHp() / power;
        if (GameManager.Instance.StatMgr.rbTotal < 1) { return 0.5f; }
        if (estimationTime <= 3) { return 0.1f; }
        else if (estimationTime <= 5) { return 0.2f; }
        else if (estimationTime <= 10) { return 0.3f; }
        else if (estimationTime <= 50) { return 0.4f; }

        return 0.5f;
    }

    void Disappear()
    {
        if (_hp > 0) return; //사망 전에 취소

        //사라지다가 EndDead();
        currentMonster.GetComponent<Image>().DOFade(0, GetDelayByPower()).SetEase(Ease.OutSine).OnComplete(EndDead);
    }
    void EndDead()
    {
        if (_hp > 0) return; //사망 전에 취소

        // In boss fail mode the same stage respawns; otherwise the stage advances.
        if (GameManager.Instance.StatMgr.isBossFailMode)
        {
            Reset();
        }
        else
        {
            GameManager.Instance.StageMgr.NextStage();
        }
    }

    public void Reset()
    {
        if (currentMonster != null)
        {
            Destroy(currentMonster);
        }
        // The chained assignment sets both current and maximum HP.
        _hp = _hp_max = GameManager.Instance.StatMgr.bm.GetMonsterHp();
        
        SetLaughRandomly();

        if (GameManager.Instance.StageMgr.IsBossStage())
        {
            // Spawning a boss stage clears fail mode, so a later death advances normally unless
            // something sets it again.
            GameManager.Instance.StatMgr.isBossFailMode = false;
            // Example: base HP 1000 and rate 10 give a boss with 10000.
            _hp = _hp_max = _hp_max * GameManager.Instance.StatMgr.bm.GetBossHpRate();
            MakeNewBossMonster();
        }
        else
        {
            MakeNewMonster();
        }

    }
    #endregion

    public uint GetTotalCoin() {
        // A boss stage is worth 18 coins, a normal stage 6.
        if (GameManager.Instance.StageMgr.IsBossStage()) return 18;
        else return 6;
    }

    void MakeNewMonster()
    {
        // The int Range upper bound is exclusive, so the index runs 1 to 16 and matches prefab
        // names "1" to "16".
        int index = UnityEngine.Random.Range(1, TOTAL_MONSTER + 1);
        GameObject newMonster = (GameObject)Instantiate( Resources.Load("Prefebs/Monster/" + index) );
        newMonster.transform.SetParent(transform, false);
        currentMonster = newMonster;
    }

    void MakeNewBossMonster()
    {
        // Example: boss index 13 gives 13 % 10 + 1 = 4.
        uint bossIndex = (GameManager.Instance.StageMgr.GetBossIndex() % 10) + 1; //1~10
        GameObject newMonster = (GameObject)Instantiate(Resources.Load("Prefebs/Monster_Boss/" + bossIndex));
        newMonster.transform.SetParent(transform, false);

        currentMonster = newMonster;
    }

    void SetLaughRandomly()
    { 
        // The +1 makes LAUGH_END_IDX itself selectable, since the int upper bound is exclusive.
        laugh_idx =  UnityEngine.Random.Range(SoundInfo.LAUGH_START_IDX, SoundInfo.LAUGH_END_IDX+1);
    }

    public void Laugh()
    {
        cnt++;
        // opt_sound_1 value 0 laughs on every tap, 1 laughs on each LAUGH_RATE-th tap (the 35th,
        // then cnt restarts), and 2 only plays the tap sound.
        if (GameManager.Instance.StatMgr.opt_sound_1 == 0)
        {
            GameManager.Instance.soundMgr.SoundPlay(laugh_idx);
        }
        else if (GameManager.Instance.StatMgr.opt_sound_1 == 1)
        {
            if (cnt % LAUGH_RATE == 0)
            {	
                GameManager.Instance.soundMgr.SoundPlay(laugh_idx);
                cnt = 0;
                
            }
            else {
                GameManager.Instance.soundMgr.Tap();
            }
        }else if(GameManager.Instance.StatMgr.opt_sound_1 == 2)
        {
            GameManager.Instance.soundMgr.Tap();
        }
    }
}
