/*
 * Wraps AdColony rewarded video. The constructor registers the result callbacks and configures the
 * SDK. ShowAD stores the caller's delegate and plays an ad, and a successful reward result invokes
 * that delegate. When no ad is available, the same delegate goes to the Unity Ads path instead.
 */
using UnityEngine;

public class Ad_Adcolony {

  const string APP_ID = "YOUR_ADCOLONY_APP_ID";
  const string ZONE_ID = "YOUR_ADCOLONY_ZONE_ID";

  AdManager.OnVideoComplete OnVideoComplete;

	public Ad_Adcolony () {
	  AdColony.OnVideoFinished = OnVideoFinished;
	  AdColony.OnV4VCResult    = OnV4VCResult;

	  AdColony.Configure("version:1.0,store:google" ,APP_ID, ZONE_ID);
	}

  public bool ShowAD(AdManager.OnVideoComplete pDeligate)
	{
	  OnVideoComplete = pDeligate;
	  return PlayV4VCAd(ZONE_ID, false, false);
	}

  bool PlayV4VCAd(string zoneID, bool prePopup, bool postPopup) {
    if (AdColony.IsV4VCAvailable (zoneID)) {
      Debug.Log ("Play AdColony V4VC Ad");
      if (prePopup) {
        AdColony.OfferV4VC (postPopup, zoneID);
      } else {
        AdColony.ShowV4VC (postPopup, zoneID);
      }
    }else{
      Debug.Log ("V4VC Ad Not Available");
		  // Fallback: Unity Ads receives the stored delegate, but this method still returns false.
		  GameManager.Instance.AdMgr.ShowAD_UnityAds(OnVideoComplete);
		  return false;
    }
	  return true;
  }

  void OnVideoFinished (bool ad_was_shown) {
  }

  void OnV4VCResult (bool success, string name, int amount) {
    if (success) {
      Debug.Log("V4VC SUCCESS: name = " + name + ", amount = " + amount);
      OnVideoComplete();
	  
    }else{
      Debug.LogWarning("V4VC FAILED!");
    }
  }
}
