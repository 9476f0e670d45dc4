/*
 * Packs selected SaveManager values into one string and restores them from such a string.
 * GetSaveData reads each key through SaveManager and appends it as an entry. Load splits the
 * string into a dictionary, parses each key back to its type, writes it through SaveManager, then
 * reloads the main scene so the values take effect. Both methods must list the same keys with the
 * same types. The looped key counts come from Config and AimData array lengths, so both sides must
 * see equal lengths.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SaveToCloud : MonoBehaviour {

	private const char DIV_INNER = '|';
	private const char DIV_OUTTER = '&';
	string saveData;
	/// <summary>
	/// Filled by SetLoadedData and read by GetDataStr; it stays null until Load runs.
	/// </summary>
	private Dictionary<string,string> loadedData;

	#region SAVE
	private void SaveUInt(string name)
	{
		// Each entry is written as name, '|', value, '&'; for example "stage|12&".
		saveData+=name+DIV_INNER+saveMgr.LoadUInt(name)+DIV_OUTTER;
	}

	private void SaveFloat(string name)
	{
		saveData+=name+DIV_INNER+saveMgr.LoadFloat(name)+DIV_OUTTER;
	}
	private void SaveBool(string name)
	{
		saveData+=name+DIV_INNER+saveMgr.LoadBool(name)+DIV_OUTTER;
	}
	public string GetSaveData()
	{
		saveData = string.Empty;
		//기본 세이브 데이타
		SaveFloat("gold");
		SaveUInt("cash");
		SaveUInt("heroLv");
		SaveUInt("stage");
		SaveUInt("rbCoin");
		SaveUInt("rbTotal");
		SaveBool("isBossFailMode");
		SaveBool("isFirstLaunch");
		//옵션 데이타
		SaveUInt("opt_sound_1");
		SaveUInt("opt_sound_2");
		SaveUInt("opt_sound_3");
		SaveBool("opt_facebook");
		SaveBool("opt_rate");
		SaveBool("opt_hypo");
		SaveFloat("playTime");

		//ALBA
		for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
		{
			SaveUInt("albaLv_"+i);
		}

		for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
		{
			SaveBool("tickleAction_"+i);
		}

		for (int i = 0; i < Config.SKILL_NAMES.Length; i++)
		{
			SaveUInt("skillLv_"+i);
		}

		//Asset 
		for (int i = 0; i < Config.ASSET_NAMES.Length; i++)
		{
			SaveUInt("assetTime_"+i);
		}


		for (int i = 0; i < Config.REBIRTH_NAMES.Length; i++)
		{
			SaveUInt("rebirthLv_"+i);
		}

		for (int i = 0; i < Config.MILESTONE_NAMES.Length; i++)
		{
			SaveUInt("milestones_"+i);
		}

		for (int i = 0; i < AimData.Pic.Length; i++)
		{
			SaveUInt("aimLv_"+i);
		}

		// Drops the trailing '&' left by the last entry. The fixed keys above always give at least
		// one entry.
		saveData = saveData.Substring(0, saveData.Length-1);

		Debug.Log("save complete : "+saveData);

		return saveData;
	}
	#endregion

	#region LOAD

	private void SetLoadedData(string saveStr)
	{
		loadedData = new Dictionary<string, string>();
		// Pieces without a '|', such as an empty piece, fail the length check below and are
		// skipped.
		string[] arr = saveStr.Split(DIV_OUTTER);
		foreach (string item in arr)
		{
			string[] itemArr = item.Split(DIV_INNER);
			if(itemArr.Length >=2)
			{
				// When the value itself holds '|', the pieces after the name are joined back with
				// '|'; "a|b|c" stores key "a" with value "b|c".
				if(itemArr.Length > 2)
				{
					string strData = string.Empty;
					for (int i = 1; i < itemArr.Length; i++)
					{
						strData+=itemArr[i]+DIV_INNER;
					}
					strData = strData.Remove(strData.Length-1);
					// Dictionary.Add throws if the same key appears twice in the input.
					loadedData.Add(itemArr[0],strData);
				}
				else
				{
					loadedData.Add(itemArr[0],itemArr[1]);
				}
			}
		}
	}

	private string GetDataStr(string name)
	{
		string rtn;
		if(loadedData.TryGetValue(name,out rtn))
		{
			return rtn;
		}
		else
		{
			// A missing key gives an empty string, which the Load helpers fail to parse.
			return string.Empty;
		}
	}

	private SaveManager saveMgr
	{
		get { return GameManager.Instance.StatMgr.GetSaveMgr(); }
	}

	private void LoadUInt(string name)
	{
		uint val = 0;
		// TryParse leaves 0 on failure, so a missing or unreadable key overwrites the stored value
		// with 0 rather than keeping it.
		uint.TryParse(GetDataStr(name),out val);
		saveMgr.SaveUInt(name,val);
	}

	private void LoadFloat(string name)
	{
		float val = 0;
		float.TryParse(GetDataStr(name),out val);
		saveMgr.SaveFloat(name,val);
	}

	private void LoadBool(string name)
	{
		bool val = false;
		bool.TryParse(GetDataStr(name),out val);
		saveMgr.SaveBool(name,val);
	}

	public void Load(string strData)
	{
		SetLoadedData(strData);

		LoadFloat("gold");
		LoadUInt("cash");
		LoadUInt("heroLv");
		LoadUInt("stage");
		LoadUInt("rbCoin");
		LoadUInt("rbTotal");
		LoadBool("isBossFailMode");
		LoadBool("isFirstLaunch");

		//옵션 데이타
		LoadUInt("opt_sound_1");
		LoadUInt("opt_sound_2");
		LoadUInt("opt_sound_3");
		LoadBool("opt_facebook");
		LoadBool("opt_rate");
		LoadBool("opt_hypo");
		LoadFloat("playTime");

		//ALBA
		for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
		{
			LoadUInt("albaLv_"+i);
		}

		for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
		{
			LoadBool("tickleAction_"+i);
		}

		for (int i = 0; i < Config.SKILL_NAMES.Length; i++)
		{
			LoadUInt("skillLv_"+i);
		}

		//Asset 
		for (int i = 0; i < Config.ASSET_NAMES.Length; i++)
		{
			LoadUInt("assetTime_"+i);
		}

		//Rebirth 
		for (int i = 0; i < Config.REBIRTH_NAMES.Length; i++)
		{
			LoadUInt("rebirthLv_"+i);
		}

		for (int i = 0; i < Config.MILESTONE_NAMES.Length; i++)
		{
			LoadUInt("milestones_"+i);
		}


		//AIM
		for (int i = 0; i < AimData.Pic.Length; i++)
		{
			LoadUInt("aimLv_"+i);
		}

		Debug.Log("load complete");

		//씬 재시작
		Application.LoadLevel("main");
	}

	#endregion
}
