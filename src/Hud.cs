/*
 * Handles the Android back key and saves stats when the application quits. A press closes the
 * active message window if there is one, otherwise closes the main menu if it is open, otherwise
 * asks whether to quit.
 */
using UnityEngine;

public class Hud : MonoBehaviour {
	public MainMenu mainMenu;
    private bool isTouchingBackButton=false;

	void Update () {
		// android back button
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKey (KeyCode.Escape)){
				// GetKey stays true while the key is held, so the flag limits each press to a
				// single OnTouchBackButton call.
				if(!isTouchingBackButton){
					isTouchingBackButton = true;
					OnTouchBackButton();
				}
			}else{
				isTouchingBackButton = false;
			}
		}
	}

	private void OnTouchBackButton () {
		if(GameObject.FindWithTag("Messages").gameObject.GetComponent<Messages>().CloseActiveWin()){
			return;
		}

		if (mainMenu.IsOpened()){
			mainMenu.CloseMenu();
		}else{
			ConfirmQuit();
		}
	}
	public void ConfirmQuit()
	{
		GameManager.Instance.ObjMgr.ShowMessage("ConfirmQuit");
	}
	void OnApplicationQuit()
	{
		GameManager.Instance.StatMgr.Save();
	}
}
