/*
 * Runs active skills and timed buffs as coroutines on this component. Awake builds one
 * SkillController for each entry in Config.ACTIVE_SKILL_NAMES. StartSkill starts two coroutines
 * for an index: one shows skillAni[idx] for the skill's duration, and one runs that skill's own
 * effect. The GPC and GPS buffs set a flag on the stat manager, show their icon, and clear both
 * after a fixed wait. Costs, levels and values are read from or passed to the stat manager and its
 * bm.
 */
using System.Collections;
using UnityEngine;

public class SkillManager : MonoBehaviour {
	public enum STATE {
		READY,		// 사용전
		DISABLED,	// 사용불가
		PLAYING,	// 발동중
		COOLTIME,	// 발동후 대기
		RESETIING	// 대기후 초기중
	}

	/// <summary>
	/// Buff lengths are in seconds, because they are passed straight to WaitForSeconds.
	/// </summary>
	public const int BUFF_GPC_TIME	= 10;
	public const int BUFF_GPS_TIME	= 10;
	public const int BUFF_GPC_POWER	= 5;
	public const int BUFF_GPS_POWER	= 5;

	/// <summary>
	/// This is the shortest gap in seconds between hand hits. A faster rate is turned into more
	/// damage per hit instead.
	/// </summary>
	const float MAX_SPEED = 0.1f;

	public GameObject[] skillAni;

	Coroutine co_gpc, co_gps;
	SkillController[] mSkill;

	/// <summary>
	/// Entries 0 to 3 of skillAni are the skill animations, matched by index in UpdateAction.
	/// Entries 4 and 5 are the buff icons, so the array needs at least six elements.
	/// </summary>
	GameObject animatedIcon_GPC { get { return skillAni[4]; } }
	GameObject animatedIcon_GPS { get { return skillAni[5]; } }

	public SkillController Skill_pig { get {return GetSkill(0);} }
	public SkillController Skill_hand { get {return GetSkill(1);} }
	public SkillController Skill_kong { get {return GetSkill(2);} }
	public SkillController Skill_bak { get {return GetSkill(3);} }

    void Awake() {
		int cnt = Config.ACTIVE_SKILL_NAMES.Length;
		mSkill = new SkillController[cnt];
		for (uint i=0; i<cnt; i++) {
			mSkill[i] = GenerateSkillController(i);
		}
	}

	SkillController GenerateSkillController(uint i)
	{ return new SkillController(this, i); }

	public void StartGPCBuff() {
		// While the flag is set, a second call does nothing, so calling again does not extend a
		// running buff.
		if (false == GameManager.Instance.StatMgr.isGPCBuff) {
            co_gpc = StartCoroutine(UpdateGPC());
		}
	}

	public void StartGPSBuff() {
		if (false == GameManager.Instance.StatMgr.isGPSBuff) {
			co_gps = StartCoroutine(UpdateGPS());
		}
	}

	/// <summary>
	/// Only indices 0 to 3 get an effect coroutine. Any other index that is in range only toggles
	/// skillAni[idx].
	/// </summary>
	public void StartSkill(uint idx) {
		StartCoroutine(UpdateAction(idx));

		if (0 == idx) {
            StartCoroutine(UpdateSkillPig());
		} else if (1 == idx) {
			StartCoroutine(UpdateSkillHand());
		} else if (2 == idx) {
			StartCoroutine(UpdateSkillKong());
		} else if (3 == idx) {
			StartCoroutine(UpdateSkillBak());
		}
	}

	public SkillController GetSkill(uint idx) {
		return mSkill[idx];
	}

    public bool LvUp(uint idx) {
        float cost = GameManager.Instance.StatMgr.bm.GetSkillUpgradeCost(idx);
        return GameManager.Instance.StatMgr.SkillBuy(idx, cost);
    }

    public bool LvUpByMana(uint idx) {
        // The cast to uint drops the fractional part, so a cost of 12.7 is charged as 12.
        uint cost = (uint) GameManager.Instance.StatMgr.bm.GetSkillUpgradeCost(idx);
        return GameManager.Instance.StatMgr.SkillBuyByMana(idx, cost);
    }

    public float GetValue(uint idx) {
        return GameManager.Instance.StatMgr.bm.GetSkillValue(idx);
    }

	public float GetBuffSkill_Kong() {
		if (Skill_kong.GetState() == SkillManager.STATE.PLAYING) {
			// Power is a percent, so power 30 returns 0.3 while the skill is playing.
			return Skill_kong.power / 100f;
		} else {
			return 0f;
		}
	}

	IEnumerator UpdateAction(uint idx) {
        GameObject target = skillAni[idx];
		float duration = GetSkill(idx).duration;

		target.SetActive(true);
		yield return new WaitForSeconds(duration);
		target.SetActive(false);
	}

	IEnumerator UpdateGPC() {
		animatedIcon_GPC.SetActive(true);
		GameManager.Instance.StatMgr.isGPCBuff = true;

		yield return new WaitForSeconds(BUFF_GPC_TIME);

		GameManager.Instance.StatMgr.isGPCBuff = false;
		animatedIcon_GPC.SetActive(false);
	}

	IEnumerator UpdateGPS() {
		animatedIcon_GPS.SetActive(true);
		GameManager.Instance.StatMgr.isGPSBuff = true;

		yield return new WaitForSeconds(BUFF_GPS_TIME);

		GameManager.Instance.StatMgr.isGPSBuff = false;
		animatedIcon_GPS.SetActive(false);
	}

    // 단타는 주기를 인터벌로 계산함
	IEnumerator UpdateSkillHand() {
		int cnt = 0;
        // With power 20, interval is 0.05, which is below MAX_SPEED, so diff becomes 2 and
        // interval 0.1. A 5-second duration then gives 50 hits, each dealing gpc times 2. With
        // power 5, interval is 0.2 and diff stays 1.
        float interval = 1f / Skill_hand.power;
		float diff = 1f;
		float dmg;

		if (interval < MAX_SPEED) {
            diff = MAX_SPEED / interval;
			interval = MAX_SPEED;
		}

        int cntMax = (int) (Skill_hand.duration / interval);

		while (cnt++ < cntMax) {
			dmg = GameManager.Instance.StatMgr.gpc * diff;
			GameManager.Instance.monster.AttackByHero(dmg);
			yield return new WaitForSeconds(interval);
		}
	}

	IEnumerator UpdateSkillKong() {
		int cnt = 0;
		float interval = 0.5f;
        // A 3-second duration gives 6 laughs, one every half second, and the integer cast drops
        // any remainder.
        int cntMax = (int) (Skill_kong.duration / interval);

		GameManager.Instance.soundMgr.PlayBGM(MusicInfo.KONG);
		while (cnt++ < cntMax) {
			GameManager.Instance.monster.MonsterLaugh();
			yield return new WaitForSeconds(interval);
		}
		// The basic track is restored without checking what else is playing, so an overlapping pig
		// skill's music is also replaced here.
		GameManager.Instance.soundMgr.PlayBasicBGM();
	}

	IEnumerator UpdateSkillPig() {
		GameManager.Instance.soundMgr.PlayBGM(MusicInfo.PIG);
        yield return new WaitForSeconds(Skill_pig.duration);
		GameManager.Instance.soundMgr.PlayBasicBGM();
	}

	IEnumerator UpdateSkillBak() {
		yield return new WaitForSeconds(Skill_pig.duration);
	}
}
