using UnityEngine;

public class Albas : MonoBehaviour
{
    public GameObject[] alba;

	void Start()
	{
		UpdateScreen();
	}
	
	/// <summary>
	/// This only activates workers and never hides them. It assumes alba has an entry for every
	/// worker in Config.ALBA_NAMES.
	/// </summary>
	public void UpdateScreen()
	{
		for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
		{
			if (GameManager.Instance.StatMgr.albaLv[i] > 0)
				alba[i].SetActive(true);
		}		
	}
}
