/*
 * Saves StatMgr at Start and then every 60 seconds, showing the Text on this object for one second
 * each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoSaver : MonoBehaviour
{
	private const float AUTO_SAVE_TERM = 60f;
	
	private Text msg { get { return gameObject.GetComponent<Text>(); } }
	
	void Start()
	{
		StartAutoSave();
	}
	
	void StartAutoSave()
	{
		// A delay of 0 makes the first save happen immediately.
		InvokeRepeating("AutoSave", 0f, AUTO_SAVE_TERM);
	}
	
	void AutoSave()
	{
		msg.enabled = true;
		GameManager.Instance.StatMgr.Save();
		Invoke("HideAutoSaveMsg", 1f);
	}
	
	void HideAutoSaveMsg()
	{
		msg.enabled = false;
	}
}
