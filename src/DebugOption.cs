/*
 * Debug panel that shows the admin name on start and hides the password panel if already
 * authorized. Entering the matching password records authorization, and any other text destroys
 * the panel. Each cheat button checks only the inspector debug switch before acting. The cheats
 * change stats, reset and reload the scene, open the bm_win windows or jump to a stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugOption : MonoBehaviour 
{
    public Text desc;
    public GameObject bm_win;
    public GameObject bm_win2;
    public InputField stageInput;

    public GameObject auth;

	// Use this for initialization
	void Start () 
    {
        desc.text = GameManager.Instance.DebugMode.admin_name;
        
        if (GameManager.Instance.DebugMode.IsAuth())
            auth.SetActive(false);
        else
            auth.SetActive(true);
    }

    public void OnClickClose()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The whole text must equal DebugMode.PW. A mismatch closes the entire panel rather than
    /// allowing another try.
    /// </summary>
    public void OnEditPw(InputField pw)
    {
        if (pw.text == DebugMode.PW)
        {
            GameManager.Instance.DebugMode.AuthOK();
            Debug.Log("pw OK");
            auth.SetActive(false);
        }
        else
        {
            OnClickClose();
            Debug.Log("pw Failed");
        }
    }

    public void OnClickInit()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            // Reset runs before the reload so that the reloaded scene starts from the reset stats.
            GameManager.Instance.StatMgr.Reset();
            Debug.Log("refresh screen!!!");
            Application.LoadLevel(Application.loadedLevelName);
        }
    }

    public void OnClickMoneyMax()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            GameManager.Instance.StatMgr.gold += 1E9f;
        }
    }

    public void OnClickRbCoinMax()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            GameManager.Instance.StatMgr.rbCoin += 100000000;
        }
    }
    

    public void OnClickManaMax()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            GameManager.Instance.StatMgr.cash += 50;
        }
    }

    public void OnClickOpenBM1()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            bm_win.SetActive(true);
        }
    }

    public void OnClickOpenBM2()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            bm_win2.SetActive(true);
        }
    }

    public void GoStage()
    {
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            // uint.Parse throws on empty, negative or non-numeric text; in that case OnClickClose
            // is not reached and the panel stays open.
            GameManager.Instance.StageMgr.GoStage(uint.Parse(stageInput.text));
            OnClickClose();
        }
    }
}
