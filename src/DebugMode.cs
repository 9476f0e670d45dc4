/*
 * Holds the inspector debug switch and the password string. It reads and writes the saved
 * debug_auth flag on the stat manager.
 */
using UnityEngine;

public class DebugMode : MonoBehaviour 
{
    public bool debugMode;
    public static string PW = "DEBUG_PASSWORD_PLACEHOLDER";
	[HideInInspector]
	public string admin_name;

	void Start()
	{
		admin_name = string.Empty;
	}

	public void Show()
    {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.DebugOption);
    }

    public void AuthOK()
    {
		GameManager.Instance.StatMgr.debug_auth = true;
		// Saves right after setting the flag so the authorization is stored with the other stats.
		GameManager.Instance.StatMgr.Save ();
    }

    public bool IsAuth()
    {
		return GameManager.Instance.StatMgr.debug_auth;
    }

    /// <summary>
    /// DebugOption gates every cheat on this switch, while IsAuth only decides whether the password
    /// panel shows.
    /// </summary>
    public bool IS_DEBUG_MODE { get { return debugMode; } }

}
