/*
 * Handles the Android back key. Each press counts once even while held. It closes the topmost
 * message window if one is open, otherwise the main menu's sub-menu, otherwise it shows the quit
 * confirmation. Stats are saved when the application quits.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public MainMenu mainMenu;
    
    bool isTouchingBackButton = false;

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        { 
            if (Input.GetKey(KeyCode.Escape))
            { 
                // Holding the key fires once; the flag resets on the first frame the key is up.
                if (isTouchingBackButton == false)
                {
                    isTouchingBackButton = true;
                    OnTouchBackButton();
                }
            }
            else 
            {
                isTouchingBackButton = false;
            }
        }
    }

    void OnTouchBackButton() { 
		// CloseActiveWin returns true when it found something to close, so each press peels off
		// one layer.
		if (GameObject.FindWithTag("Messages").gameObject.GetComponent<Messages>().CloseActiveWin()) {
			//닫을게 있으면 닫음, 끝
		} else if (mainMenu.IsOpened()) {
            mainMenu.CloseMenu();
        } else {
			this.ConfirmQuit();
		}
    }
	
	public void ConfirmQuit(){
		GameManager.Instance.ObjMgr.ShowMessage("ConfirmQuit");
	}

    void OnApplicationQuit(){
        GameManager.Instance.StatMgr.Save();
    }
}
