/*
 * Initializes the Vungle SDK on construction and plays an ad on request.
 */
using UnityEngine;

public class Ad_Vungle
{
	public Ad_Vungle () {
	  Vungle.init ("YOUR_VUNGLE_ANDROID_APP_ID", "YOUR_VUNGLE_IOS_APP_ID", "");
	}

  public void ShowAD() {
    Vungle.playAd (false, "", 6);
  }
}
