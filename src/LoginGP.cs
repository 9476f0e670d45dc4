/*
 * Shows the login status message: enabling it starts a 30 s timer that switches the text to a
 * failure message, and the object hides itself 2 s after that.
 */
using UnityEngine;

public class LoginGP : MonoBehaviour {
	public UnityEngine.UI.Text msg_txt;
	// Use this for initialization
	void OnEnable () {
		msg_txt.text = "Google Play Login...";
		Invoke("LoginFailed",30);
	}
		
	void LoginFailed(){
		msg_txt.text = "Fail to login";
		Invoke("CloseMsg",2);
	}
	void CloseMsg(){
		gameObject.SetActive(false);
	}
}
