// Stand-in for the ad SDKs (Unity Ads, AdColony, Vungle): no ad network here, so each ad shows
// nothing and reports the video as watched to completion.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string zoneId) { return true; }

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("Unity Ads: " + zoneId + " watched");
            // The callback fires inside Show, before it returns, whereas the real SDK calls it
            // only once the shown ad has been closed.
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

public static class AdColony
{
    public static Action<bool> OnVideoFinished;
    public static Action<bool, string, int> OnV4VCResult;

    public static void Configure(string version, string appId, params string[] zoneIds) { }

    public static bool IsV4VCAvailable(string zoneId) { return true; }

    public static void OfferV4VC(bool postPopup, string zoneId) { ShowV4VC(postPopup, zoneId); }

    public static void ShowV4VC(bool postPopup, string zoneId)
    {
        UnityEngine.Debug.Log("AdColony: " + zoneId + " watched");
        if (OnVideoFinished != null) OnVideoFinished(true);
        if (OnV4VCResult != null) OnV4VCResult(true, zoneId, 1);
    }
}

public static class Vungle
{
    public static event Action onAdEndedEvent = delegate { };

    public static void init(string androidAppId, string iosAppId, string winAppId) { }

    public static void playAd(bool incentivized, string user, int orientation)
    {
        UnityEngine.Debug.Log("Vungle: ad watched");
        onAdEndedEvent();
    }
}
