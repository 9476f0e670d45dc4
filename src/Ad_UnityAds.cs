/*
 * Shows a Unity Ads rewarded video and calls the caller's delegate only when the result is
 * Finished. Skipped and failed results are only logged.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ad_UnityAds {

  const string	ZONE_ID= "rewardedVideo";

  AdManager	adMgr;
  AdManager.OnVideoComplete OnVideoComplete;

  public Ad_UnityAds(AdManager	pAdMgr)
  {
    this.adMgr = pAdMgr;
  }

	public void	ShowAD(AdManager.OnVideoComplete pDeligate)
{
  OnVideoComplete = pDeligate;
		ShowOptions options = new ShowOptions();
		options.resultCallback = OnFinishedUnityAds;

		// If the zone is not ready, nothing is shown and the stored delegate is never called.
		if (Advertisement.IsReady(ZONE_ID)) {
		  Advertisement.Show(ZONE_ID, options);
		}else{
		}	
}
void OnFinishedUnityAds(ShowResult result) {
		  switch(result)
		  {
		    case ShowResult.Finished: 
		      Debug.Log("ShowResult.Finished");
		      OnVideoComplete();
		      break;
		    case ShowResult.Skipped: 
		      Debug.Log("ShowResult.Skipped");
		      break;
		    case ShowResult.Failed:
		      Debug.Log("ShowResult.Failed");
		      break;
		}
}
}
