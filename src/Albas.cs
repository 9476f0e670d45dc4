using UnityEngine;

public class Albas : MonoBehaviour
{
    public GameObject[] alba;

	void Start()
	{
		UpdateScreen();
	}
	
	/// <summary>
	/// This only activates workers and never hides them. It assumes both alba and albaLv have at
	/// least 10 entries.
	/// </summary>
	public void UpdateScreen()
	{
		for (int i = 0; i < 10; i++)
		{
			if (GameManager.Instance.StatMgr.albaLv[i] > 0)
				alba[i].SetActive(true);
		}		
	}
}
