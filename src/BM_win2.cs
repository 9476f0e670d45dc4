/*
 * Second debug window, for tickle action buffs and costs and the boss reward rate. Start copies
 * the BM_Info values into input fields. Each edit handler parses its field as an integer, stores
 * it in BM_Info and saves it to ObscuredPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BM_win2 : MonoBehaviour
{
	public GameObject scroll;
	
	public InputField[] tActionBuff;
	public InputField[] tActionCost;
	
	public InputField bossRewardRate;
	
	void Start()
	{
		ShowTActions();
		bossRewardRate.text = BM_Info.BOSS_REWARD_RATE.ToString();
	}
	
	private void ShowTActions()
	{
		// The loop bound comes from TICKLE_ACTION_NAMES, so both field arrays need at least that
		// many entries.
		for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
		{
			tActionBuff[i].text = BM_Info.TICKLE_ACTION_BUFF[i].ToString();
			tActionCost[i].text = BM_Info.TICKLE_ACTION_COST[i].ToString();
		}
	}
	
	public void OnClickClose()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// idx is the action index wired from the UI event; for example, 2 saves under the key
	/// "bm_taction_buff_2".
	/// </summary>
	public void OnEditTActionBuff(int idx)
	{
		// int.Parse throws on text that is not a whole number, and then nothing is stored or
		// saved.
		BM_Info.TICKLE_ACTION_BUFF[idx] = int.Parse(tActionBuff[idx].text);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("bm_taction_buff_" + idx, BM_Info.TICKLE_ACTION_BUFF[idx]);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
	}
	public void OnEditTActionCost(int idx)
	{
		BM_Info.TICKLE_ACTION_COST[idx] = int.Parse(tActionCost[idx].text);
		// Saved under the key BalanceManager.LoadBMData reads at the next start.
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("bm_taction_cost_" + idx, BM_Info.TICKLE_ACTION_COST[idx]);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
	}
	public void OnEditBossRewardRate()
	{
		// The same integer parsing applies here, and the value is saved under its own fixed key.
		BM_Info.BOSS_REWARD_RATE = int.Parse(bossRewardRate.text);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("bm_bossRewardRate", BM_Info.BOSS_REWARD_RATE);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
	}
}
