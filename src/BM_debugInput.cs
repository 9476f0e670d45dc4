/*
 * One editable row of the BM_Info.data table. Init reads columns 0–4 of row idx into four text
 * fields and a dropdown. Each end-edit handler writes its column back to BM_Info.data and to
 * ObscuredPrefs. When the dropdown is 1, the first field is greyed out and disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class BM_debugInput : MonoBehaviour
{
	public Text title;
	public InputField input1;
	public InputField input2;
	public InputField input3;
	public InputField input4;
	public Dropdown input5;
	private int idx;
	
	public void Init(int pidx)
	{
		idx = pidx;
		title.text = GetBM_title(idx);
		// Column 4 stores the dropdown index as a float.
		input5.value = (int)GetBM_data(idx, 4);
		input1.text = GetBM_data(idx, 0).ToString();
		input2.text = GetBM_data(idx, 1).ToString();
		input3.text = GetBM_data(idx, 2).ToString();
		input4.text = GetBM_data(idx, 3).ToString();
		CheckEnabled();
	}
	
	void CheckEnabled()
	{
		if (input5.value == 1)
		{
			input1.enabled = false;
			input1.textComponent.color = Color.gray;
		}
		else
		{
			input1.enabled = true;
			input1.textComponent.color = Color.black;
		}
	}
	
	public void OnEndEdit_1()
	{
		// float.Parse throws on empty or non-numeric text, and then nothing is written.
		SetBM_data(idx, 0, float.Parse(input1.text));
	}
	public void OnEndEdit_2()
	{
		SetBM_data(idx, 1, float.Parse(input2.text));
	}
	public void OnEndEdit_3()
	{
		SetBM_data(idx, 2, float.Parse(input3.text));
	}
	public void OnEndEdit_4()
	{
		SetBM_data(idx, 3, float.Parse(input4.text));
	}
	public void OnEndEdit_5()
	{
		// Re-evaluates whether the first field is editable for the new mode.
		SetBM_data(idx, 4, input5.value);
		CheckEnabled();
	}
	
	private string GetBM_title(int idx)
	{
		return BM_Info.title[idx];
	}
	private float GetBM_data(int idx1, int idx2)
	{
		return BM_Info.data[idx1, idx2];
	}
	private void SetBM_data(int idx1, int idx2, float value)
	{
		BM_Info.data[idx1, idx2] = value;
		// Each edit is saved at once; for example, row 3 column 1 goes to the key "bm_3_1".
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetFloat("bm_" + idx1 + "_" + idx2, value);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
		Debug.Log("Saved : bm_" + idx1 + "_" + idx2 + " = " + value);
	}
}
