/*
 * Runs one active skill through PLAYING, COOLTIME and READY, plus an animated RESETIING path that
 * drains the cooldown. The class is not a MonoBehaviour, so its coroutines run on the owning
 * SkillManager. Power, duration and cooldown come from the stat manager through per-skill index
 * tables, and the remaining cooldown lives in TimerManager under a per-skill timer name. UI code
 * polls GetProgress and GetCoolTimeStr, and ChkCoolTime must be called to move COOLTIME to READY
 * once the timer ends.
 */
using UnityEngine;
using System;
using System.Collections;

public class SkillController  {

	private SkillManager mgr;
	private uint idx;
	private SkillManager.STATE skillState;
	private float process = 0;
	/// <summary>
	/// These tables map skill idx 0 to 3 onto stat entries; an idx above 3 is out of range.
	/// </summary>
	private static uint[] SKILL_PWR_IDX = {0,3,6,9};
	/// <summary>
	/// 999 is a marker checked in duration and never passed to GetSkillValue.
	/// </summary>
	private static uint[] SKILL_DURATION_IDX = {1,4,7,999};//Finger's duration is fixed
	private static uint[] SKILL_COOLTIME_IDX = {2,5,8,10};
	private static string[] COOLTIME_NAME = {TimerCode.CoolTime_1,TimerCode.CoolTime_2,TimerCode.CoolTime_3,TimerCode.CoolTime_4,TimerCode.CoolTime_5};
	private Coroutine co;
	private const float INTERVAL = 0.2f;

	private double resetTime;
	private double resetTimeMax;
	private float initProgress;

	public virtual uint power { get{return (uint)GameManager.Instance.StatMgr.bm.GetSkillValue(SKILL_PWR_IDX[idx]); } }
	public virtual uint mainIdx { get{return SKILL_PWR_IDX[idx];} }
	public virtual uint duration{ get{
			if(SKILL_DURATION_IDX[idx] == 999)
			{
				return 3;//Finger
			}
			else
			{
				return (uint)GameManager.Instance.StatMgr.bm.GetSkillValue(SKILL_DURATION_IDX[idx]);
			}
		} }

	protected virtual uint cooltime{get{return (uint)GameManager.Instance.StatMgr.bm.GetSkillValue(SKILL_COOLTIME_IDX[idx]);}}

	public SkillController(SkillManager m,uint i)
	{
		mgr = m;
		idx = i;
	}

	public void OnClickUseSkill()
	{
		co = mgr.StartCoroutine(PlayingFunc());
	}

	public void ResetCoolTime()
	{
		initProgress = process;
		skillState = SkillManager.STATE.RESETIING;
		mgr.StartCoroutine(ResetCooltimeFunc());
	}

	public SkillManager.STATE GetState(){return skillState;}
	public float GetProgress()
	{
		if(skillState == SkillManager.STATE.RESETIING)
		{
			// Scales the bar from initProgress down toward 0 as resetTime counts down; with
			// initProgress 0.8 and half the time left, it gives 0.4.
			process = (float)resetTime/(float)resetTimeMax*initProgress;
		}
		else if(skillState == SkillManager.STATE.COOLTIME)
		{
			// The remaining timer seconds divided by the full cooldown, so the value falls as the
			// timer runs out.
			process = (float)TimerManager.Instance.GetTimeSpan(COOLTIME_NAME[idx]).TotalSeconds / cooltime;
		}
		
		return process;}

	public void ChkCoolTime()
	{
		// RESETIING is left untouched here, so only ResetCooltimeFunc ends it.
		if(skillState != SkillManager.STATE.RESETIING && GetLeftTime().TotalSeconds > 0)
		{
			skillState = SkillManager.STATE.COOLTIME;		
		}
		else
		{
			if(skillState == SkillManager.STATE.COOLTIME)
				skillState = SkillManager.STATE.READY;
		}
	}

	public string GetCoolTimeStr()
	{
		var timeSpan = GetLeftTime();
		if(timeSpan.TotalSeconds > 0)
		{
			return string.Format("{0:D2}:{1:D2}",timeSpan.Minutes,timeSpan.Seconds);
		}
		else
		{
			return string.Empty;
		}
	}

	public void ClearCooltime()
	{SetCoolTime(0);}

	protected virtual IEnumerator PlayingFunc()
	{
		var cnt = 0;
		// The duration is split into 0.2-second waits and the count is truncated to an int.
		int cntMax = (int)(duration/INTERVAL);


		skillState = SkillManager.STATE.PLAYING;

		StartSkill();

		while( cnt++ < cntMax)
		{
			process = (float)cnt / cntMax;

			yield return new WaitForSeconds(INTERVAL);		
		}

		skillState = SkillManager.STATE.COOLTIME;

		//CoolTime Start
		SetCoolTime((int)cooltime);
	}

	private void SetCoolTime(int t)
	{
		TimerManager.Instance.SetTimer(COOLTIME_NAME[idx],t);
	}

	private TimeSpan GetLeftTime()
	{
		if(skillState == SkillManager.STATE.RESETIING)
		{return TimeSpan.FromSeconds(resetTime); }
		else
		{ return TimerManager.Instance.GetTimeSpan(COOLTIME_NAME[idx]); }
	}

	private void StartSkill()
	{
		mgr.StartSkill(idx);
	}

	private IEnumerator ResetCooltimeFunc()
	{
		resetTimeMax = resetTime = TimerManager.Instance.GetTimeSpan(COOLTIME_NAME[idx]).TotalSeconds;
		// Drains the time in 30 equal steps with 0.01 s waits, so the animation length does not
		// depend on how much cooldown was left; a timer already at 0 skips the loop.
		double step = resetTimeMax/30f;
		while(resetTime > 0)
		{
			resetTime-=step;
			yield return new WaitForSeconds(0.01f);
		}

		SetCoolTime(0);
		skillState = SkillManager.STATE.READY;
	}

	public uint GetRequiredMana()
	{
		return 1;
	}
}

/// <summary>
/// A variant with fixed power and duration of 10 and a cooldown of 0.
/// </summary>
public class SkillControllerMana : SkillController
{
	public SkillControllerMana(SkillManager m,uint i):base(m,i)
	{}

	public override uint power { get{return 10;} }
	public override uint duration{get{return 10;}}

	protected override uint cooltime{get{return 0;}}
}
