/*
 * Stores timer deadlines in PlayerPrefs. SetTimer saves UnbiasedTime's current time plus the given
 * seconds as DateTime binary text. GetTimeSpan returns that deadline minus the current time, which
 * turns negative after it passes. A missing, empty or zero entry returns a zero span. The instance
 * is created lazily on a new GameObject the first time it is accessed.
 */
using UnityEngine;

public class TimerManager : MonoBehaviour
{
    private static TimerManager instance;
    public static TimerManager Instance
    {
        get
        {
            if (instance == null)
            {
                var gobj = new GameObject("TimerManagerSingleton");
                instance = gobj.AddComponent<TimerManager>();
            }
            return instance;
        }
    }

    public void SetTimer(string key, int seconds)
    {
        WriteTimestamp(key, UnbiasedTime.Instance.Now().AddSeconds(seconds));
    }

    public System.TimeSpan GetTimeSpan(string key)
    {
        if (PlayerPrefs.GetString(key, "0") == "0" || PlayerPrefs.GetString(key, "0") == string.Empty)
        {
            return new System.TimeSpan();
        }

        long writtenTimeBinary = System.Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
        if (writtenTimeBinary == 0)
        {
            return new System.TimeSpan();
        }

        System.DateTime writtenTime = System.DateTime.FromBinary(writtenTimeBinary);

        return writtenTime - UnbiasedTime.Instance.Now();
    }

    private void WriteTimestamp(string key, System.DateTime time)
    {
        PlayerPrefs.SetString(key, time.ToBinary().ToString());
    }
}
