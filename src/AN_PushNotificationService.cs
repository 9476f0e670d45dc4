/*
 * Lists three push notification providers, coded 0 to 2.
 */
using UnityEngine;



public enum AN_PushNotificationService {
	Google = 0,
	OneSignal = 1,
	Parse = 2
}
