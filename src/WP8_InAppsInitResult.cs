/*
 * Passes whether the status code is zero to WP8_Result and exposes the product list of
 * WP8InAppPurchasesManager.Instance, plus an obsolete lowercase alias.
 */
using System;
using System.Collections.Generic;


public class WP8_InAppsInitResult : WP8_Result {

	public WP8_InAppsInitResult(int statusCode) : base (statusCode == 0) {}


	[System.Obsolete("This property is deprecated. Use 'Products' property instead")]
	public List<WP8ProductTemplate> products {
		get {
			return Products;
		}
	}

	public List<WP8ProductTemplate> Products {
		get {
			return WP8InAppPurchasesManager.Instance.Products;
		}
	}
}
