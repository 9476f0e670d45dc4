/*
 * Builds curve objects from the BM_Info tables and answers balance queries by evaluating them at
 * the player's current levels. The constructor must load the saved overrides before building
 * curves, because each curve copies its row's parameters when created and later table changes do
 * not reach it. Getters read levels through the stat property, which is resolved from GameManager
 * on every call. The boss and reward getters also ask the stage manager which kind of stage is
 * running.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BalanceManager {
	IBmCurve heroGpc;
	IBmCurve heroCost;
	IBmCurve monsterReward;
	IBmCurve monsterHp;
	IBmCurve bossTime;
	IBmCurve bossHpRate;
	IBmCurve super_bossTime;
	IBmCurve super_bossHpRate;
	IBmCurve rbReward;
	IBmCurve[] albaCost;
	IBmCurve[] albaGps;
	IBmCurve[] skillCost;
	IBmCurve[] skillValue;
	IBmCurve[] rbCost;
	IBmCurve[] rbValue;

	///////////////////////////////////////////////////////////////////////////

	public BalanceManager() {
		Debug.Log("initialize BalanceManager...");
		LoadBMData();
		SetCurves();
	}

	///////////////////////////////////////////////////////////////////////////

	StatManager stat {
		get {
			return GameManager.Instance.StatMgr;
		}
	}

	void LoadBMData() {
		for (int i = 0; i < BM_Info.title.Length; i++) {
			for (int j = 0; j < 5; j++) {
				BM_Info.data[i, j] = ObscuredPrefs.GetFloat("bm_" + i + "_" + j, BM_Info.data[i, j]);
			}
		}
		for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++) {
			BM_Info.TICKLE_ACTION_BUFF[i] = ObscuredPrefs.GetInt("bm_taction_buff_" + i, BM_Info.TICKLE_ACTION_BUFF[i]);
			BM_Info.TICKLE_ACTION_COST[i] = ObscuredPrefs.GetInt("bm_taction_cost_" + i, BM_Info.TICKLE_ACTION_COST[i]);
		}
		BM_Info.BOSS_REWARD_RATE = ObscuredPrefs.GetInt("bm_bossRewardRate", BM_Info.BOSS_REWARD_RATE);
	}

	void SetCurves() {
		// s is the row cursor into BM_Info.data. With the current name arrays it places alba costs
		// at rows 4-13, alba GPS at 14-23, skill costs at 24-34, skill values at 35-45, boss rows
		// at 46-49, the rebirth reward at 50, rebirth costs at 51-53 and rebirth values at 54-56,
		// ending at 57.
		int s = 0;
		heroGpc = GetCurve(s++);
		monsterHp = GetCurve(s++);
		heroCost = GetCurve(s++);
		monsterReward = GetCurve(s++);
		albaCost = new IBmCurve[Config.ALBA_NAMES.Length];
		for (int i = 0; i < albaCost.Length; i++) {
			albaCost[i] = GetCurve(i + s);
		}
		s += albaCost.Length;
		albaGps = new IBmCurve[Config.ALBA_NAMES.Length];
		for (int i = 0; i < albaGps.Length; i++) {
			albaGps[i] = GetCurve(i + s);
		}
		s += albaGps.Length;
		skillCost = new IBmCurve[Config.SKILL_NAMES.Length];
		for (int i = 0; i < skillCost.Length; i++) {
			skillCost[i] = GetCurve(i + s);
		}
		s += skillCost.Length;
		skillValue = new IBmCurve[Config.SKILL_NAMES.Length];
		for (int i = 0; i < skillValue.Length; i++) {
			skillValue[i] = GetCurve(i + s);
		}
		s += skillValue.Length;
		bossTime = GetCurve(s++);
		bossHpRate = GetCurve(s++);
		super_bossTime = GetCurve(s++);
		super_bossHpRate = GetCurve(s++);
		rbReward = GetCurve(s++);
		rbCost = new IBmCurve[Config.REBIRTH_NAMES.Length];
		for (int i = 0; i < rbCost.Length; i++) {
			rbCost[i] = GetCurve(i + s);
		}
		s += rbCost.Length;
		rbValue = new IBmCurve[Config.REBIRTH_NAMES.Length];
		for (int i = 0; i < rbValue.Length; i++) {
			rbValue[i] = GetCurve(i + s);
		}
		s += rbValue.Length;
	}

	IBmCurve GetCurve(int idx) {
		if ((int)BM_Info.data[idx, 4] == BM_Info.CURVE_TYPE_LOG) {
			return new BmCurve_log(idx);
		} else if ((int)BM_Info.data[idx, 4] == BM_Info.CURVE_TYPE_LINEAR) {
			return new BmCurve_linear(idx);
		} else {
			return new BmCurve_exp(idx);
		}
	}

	public float GetGPC() {
		return heroGpc.GetCurve(stat.heroLv);
	}

	public float GetNextGPC() {
		return heroGpc.GetCurve(stat.heroLv + 1);
	}

	public float GetMonsterHp() {
		return monsterHp.GetCurve(stat.stage);
	}

	/// <summary>
	/// A cnt above 1 sums the costs of cnt consecutive levels from the current one; for example,
	/// cnt 3 at level 5 adds the level 5, 6 and 7 costs. A cnt of 0 or 1 returns the single
	/// current-level cost.
	/// </summary>
	public float GetHeroUpgradeCost(uint cnt = 1) {
		if (cnt > 1) {
			float cost = 0;
			for (uint i = 0; i < cnt; i++) {
				cost += heroCost.GetCurve(stat.heroLv + i);
			}
			return cost;
		} else {
			return heroCost.GetCurve(stat.heroLv);
		}
	}

	public float GetAlbaUpgradeCost(uint albaIdx, uint cnt = 1) {
		if (cnt > 1) {
			float cost = 0;
			for (uint i = 0; i < cnt; i++) {
				cost += albaCost[albaIdx].GetCurve(stat.albaLv[albaIdx] + i);
			}
			return cost;
		} else {
			return albaCost[albaIdx].GetCurve(stat.albaLv[albaIdx]);
		}
	}

	/// <summary>
	/// Hiring is priced at level 0 of the alba cost curve, which for an exp row is just its initial
	/// value.
	/// </summary>
	public float GetAlbaHireCost(uint albaIdx) {
		return albaCost[albaIdx].GetCurve(0);
	}

	public float GetAlbaGPS(uint albaIdx) {
		return albaGps[albaIdx].GetCurve(stat.albaLv[albaIdx]);
	}

	public uint GetRbReward() {
		// Truncating division rounds the reward down to a multiple of 10, so a curve value of
		// 137.8 becomes 130.
		return (uint)(rbReward.GetCurve(stat.stage) / 10) * 10;
	}

	public uint GetRbUpgradeCost(uint rbIdx) {
		// Level 0 is charged the level 1 price, so the first and second upgrades cost the same.
		if (stat.rebirthLv[rbIdx] == 0) {
			return (uint)rbCost[rbIdx].GetCurve(1);
		} else {
			return (uint)rbCost[rbIdx].GetCurve(stat.rebirthLv[rbIdx]);
		}
	}

	public float GetRbValue(uint rbIdx) {
		return rbValue[rbIdx].GetCurve(stat.rebirthLv[rbIdx]);
	}

	public float GetNextRbValue(uint rbIdx) {
		return rbValue[rbIdx].GetCurve(stat.rebirthLv[rbIdx] + 1);
	}

	public float GetMonsterReward() {
		float v;
		// Super boss is tested before boss, so a super boss stage gets only the super boss
		// multiplier.
		if(GameManager.Instance.StageMgr.IsSuperBossStage()) {
			v = monsterReward.GetCurve(stat.stage) * BM_Info.SUPER_BOSS_REWARD_RATE;
		} else if(GameManager.Instance.StageMgr.IsBossStage()) {
			v = monsterReward.GetCurve(stat.stage) * BM_Info.BOSS_REWARD_RATE;
		} else {
			v = monsterReward.GetCurve(stat.stage);
		}
		return v;
	}

	public float GetSingleDropReward() {
		// Skill 0's value is read as a percentage of the stage reward, with a floor of 1. For
		// example, a reward of 500 and a skill value of 3 give 15.
		float r = GetMonsterReward() * GetSkillValue(0) / 100f;
		if(r < 1) {
			r = 1;
		}
		return r;
	}

	public float GetTickleActionCost(uint idx) {
		return BM_Info.TICKLE_ACTION_COST[idx];
	}

	public uint GetTickleActionBuff(uint idx) {
		return (uint)BM_Info.TICKLE_ACTION_BUFF[idx];
	}

	public float GetSkillUpgradeCost(uint idx) {
		return skillCost[idx].GetCurve(stat.skillLv[idx]);
	}

	public float GetSkillValue(uint idx) {
		return skillValue[idx].GetCurve(stat.skillLv[idx]);
	}

	public int GetBossTime() {
		// The curve value is truncated toward zero, so 20.9 becomes 20.
		return (int)bossTime.GetCurve(GameManager.Instance.StageMgr.GetBossIndex());
	}

	public float GetBossHpRate() {
		float r = bossHpRate.GetCurve(GameManager.Instance.StageMgr.GetBossIndex());
		if(GameManager.Instance.StageMgr.IsSuperBossStage()) {
			return r * 2.0f;
		} else {
			return r;
		}
	}
}
