/*
 * Declares gender values and purchase states, each numbered from 0.
 */
using UnityEngine;


public enum GoogleGender {
	Unknown = 0,
	Male = 1,
	Female = 2
} 

public enum GooglePurchaseState
{
	PURCHASED = 0,
	CANCELED = 1,
	REFUNDED = 2
} 
