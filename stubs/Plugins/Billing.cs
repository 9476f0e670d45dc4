// Stand-in for the mobile plugin bundle's billing (UM_InAppPurchaseManager). No store here: the
// product list is empty and every purchase answers unpaid, unless a test's own call sets
// PaidForTest.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_InAppProduct
{
    public string id = string.Empty;
    public bool IsConsumable = true;
    public string Title = string.Empty;
    public string Description = string.Empty;
    public string LocalizedPrice = string.Empty;
    public string IOSId = string.Empty;
    public string AndroidId = string.Empty;
    public string WP8Id = string.Empty;
}

public class UM_PurchaseResult
{
    public bool isSuccess;
    public UM_InAppProduct product;
}

public class UM_BillingConnectionResult
{
    public bool isSuccess;
}

public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager>
{
    public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction = delegate { };
    public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction = delegate { };

    /// <summary>Only a test sets this; the example and the game never do.</summary>
    public static bool PaidForTest;

    readonly List<UM_InAppProduct> products = new List<UM_InAppProduct>();

    public List<UM_InAppProduct> InAppProducts { get { return products; } }

    public void Init() { OnBillingConnectFinishedAction(new UM_BillingConnectionResult { isSuccess = true }); }

    public void Purchase(string productId)
    {
        OnPurchaseFlowFinishedAction(new UM_PurchaseResult { isSuccess = PaidForTest, product = new UM_InAppProduct { id = productId } });
    }
}

/// <summary>No social apps here: the share is logged.</summary>
public static class UM_ShareUtility
{
    public static void TwitterShare(string status, Texture2D texture) { Debug.Log("Share on Twitter: " + status); }

    public static void FacebookShare(string message, Texture2D texture) { Debug.Log("Share on Facebook: " + message); }
}
