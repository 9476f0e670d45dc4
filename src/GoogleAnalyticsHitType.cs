/*
 * Lists nine analytics hit types, numbered 0 through 8.
 */
using UnityEngine;





public enum GoogleAnalyticsHitType {
	PAGEVIEW   = 0,
	APPVIEW = 1,
	EVENT = 2,
	TRANSACTION = 3,
	ITEM = 4,
	SOCIAL = 5,
	EXCEPTION = 6,
	TIMING = 7,
	SCREENVIEW = 8
} 
