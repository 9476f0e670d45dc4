/*
 * Debug balance window. Start builds one BM_input row per BM_Info.title entry under scroll. Reset
 * wipes all stats and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BM_win : MonoBehaviour
{
	public GameObject scroll;
	
	void Start()
	{
		ShowBMInput();
	}
	
	public void OnClickClose()
	{
		gameObject.SetActive(false);
	}
	
	public void OnClickReset()
	{
		GameManager.Instance.StatMgr.ResetAll();
		// Reloading makes every object start again from the reset stats.
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	private void ShowBMInput()
	{
		for (int i = 0; i < BM_Info.title.Length; i++)
		{
			GameObject inst = Instantiate(Resources.Load(
				"Prefebs/Debug/BM_input")) as GameObject;
			inst.transform.SetParent(scroll.transform, false);
			inst.GetComponent<BM_debugInput>().Init(i);
			// Row i moves down i × 60 from the prefab position, so row 3 sits 180 units lower.
			inst.GetComponent<RectTransform>().localPosition = new Vector2(
				inst.GetComponent<RectTransform>().localPosition.x,
				inst.GetComponent<RectTransform>().localPosition.y - i * 60
			);
		}
	}
}
