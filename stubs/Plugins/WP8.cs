// Stand-in for the Windows Phone 8 plugin types the game names (WP8 native and in-app plugins):
// plain, since the Android build never calls into them.
using System.Collections.Generic;
using UnityEngine;

public enum WP8DialogResult { YES, NO, DECLINED }

public class WP8_Result
{
    public bool IsSucceeded;

    public WP8_Result(bool isSucceeded) { IsSucceeded = isSucceeded; }
}

public class WP8ProductTemplate
{
}

public class WP8InAppPurchasesManager
{
    static readonly WP8InAppPurchasesManager instance = new WP8InAppPurchasesManager();

    public static WP8InAppPurchasesManager Instance { get { return instance; } }

    public List<WP8ProductTemplate> Products = new List<WP8ProductTemplate>();
}

public class WPNFeaturePreview : MonoBehaviour
{
}
