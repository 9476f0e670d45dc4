/*
 * Wraps the in-app purchase plugin for five mana packs. Construction subscribes to the
 * billing-connect event and starts the plugin, and a successful connection logs every product
 * through Init. Purchase subscribes to the purchase-finished event before starting the purchase.
 * That handler unsubscribes and then credits cash by product id. The index-based getters read the
 * plugin's product list, and purchase by index maps 0 to 4 onto the mana ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class IAPManager {
  public const string MANA_1 = "mana1";
  public const string MANA_2 = "mana2";
  public const string MANA_3 = "mana3";
  public const string MANA_4 = "mana4";
  public const string MANA_5 = "mana5";
  
  static Dictionary<string, int> cost;

  public IAPManager()
  {
    // The handler is attached before Init is called, and it detaches itself after the first
    // connection result.
    UM_InAppPurchaseManager.OnBillingConnectFinishedAction +=OnBillingConnectFinishedAction;
    SA_Singleton<UM_InAppPurchaseManager>.instance.Init ();
		Debug.Log ("Initializing billing...");
  }
  
  void Init()
  {
    foreach(UM_InAppProduct product  in SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts) {
      Debug.Log ("Id: " + product.id);
      Debug.Log ("IsConsumable: " + product.IsConsumable);
      Debug.Log ("Title: " + product.Title);
      Debug.Log ("Description: " + product.Description);
      Debug.Log ("Price: " + product.LocalizedPrice);
      Debug.Log ("IOSId: " + product.IOSId);
      Debug.Log ("AndroidId: " + product.AndroidId);
      Debug.Log ("WP8Id: " + product.WP8Id);
    }
  }

  public string GetPruductPrice (int idx) {
    
    // Out-of-range indexes, including negative ones, return an empty string instead of throwing.
    if (idx < 0 || idx >= SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count) {
      return string.Empty;
    }
    return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].LocalizedPrice;
  }

  public string GetPruductDesc(int idx) {
    if (idx < 0 || idx >= SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count) {
      return string.Empty;
    }
    return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].Description;
  }

  public string GetPruductTitle(int idx) {
    if (idx < 0 || idx >= SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts.Count) {
      return string.Empty;
    }
    return SA_Singleton<UM_InAppPurchaseManager>.instance.InAppProducts[idx].Title;
  }

  
  public void Purchase(string item)
  {
    // The handler detaches itself in OnPurchaseFlowFinishedAction, so it is attached again for
    // every purchase.
    UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
    SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase(item);
    Debug.Log ("Start purchsing "+ item +" product");
  }

  public void Purchase(int buyItemNum)
  {
	// An index outside 0 to 4 passes an empty id to the plugin.
	Purchase(GetItem(buyItemNum));
  }

  /// <summary>
  /// Maps 0 to MANA_1 through 4 to MANA_5. Any other index gives string.Empty.
  /// </summary>
  string GetItem(int idx)
  {
    string ret = string.Empty;
    switch(idx) {
    case 0:
      ret = MANA_1;
      break;
    case 1:
      ret = MANA_2;
      break;
    case 2:
      ret = MANA_3;
      break;
    case 3:
      ret = MANA_4;
      break;
    case 4:
      ret = MANA_5;
      break;
    default:
      ;
      break;
    }
    return ret;
  }
  
  void GiveReward(string item)
  {  
	// Cash per pack is 50, 120, 600, 3000 and 6000. Unknown ids add nothing.
	switch (item) {
	case MANA_1:
	  GameManager.Instance.StatMgr.cash += 50;
	break;
	case MANA_2:
	  GameManager.Instance.StatMgr.cash += 120;
	break;
	case MANA_3:
	  GameManager.Instance.StatMgr.cash += 600;
	break;
	case MANA_4:
	  GameManager.Instance.StatMgr.cash += 3000;
	break;
	case MANA_5:
	  GameManager.Instance.StatMgr.cash += 6000;
	break;
	default:
	break;
	}
  }


  void OnPurchaseFlowFinishedAction(UM_PurchaseResult result)
  {
    // Detaching first stops one result from reaching handlers added by earlier purchases.
    UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
    
    if (result.isSuccess)
    {
		Debug.Log ("Product " + result.product.id + " purchase Success");
		GiveReward(result.product.id);
    } else {
      Debug.Log ("Product " + result.product.id + " purchase Failed");
    }
  }

  void OnBillingConnectFinishedAction(UM_BillingConnectionResult result)
  {
    // The connection is handled once, because the handler detaches itself whatever the result.
    UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;

    if (result.isSuccess) {
		Debug.Log ("Billing Connected");
		Init();
    } else {
		Debug.Log ("Failed to billing connect");
	}
  }
}
