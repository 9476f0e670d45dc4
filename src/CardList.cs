/*
 * Card set names handed to CardMessage.Show, with page counts in CARD_MAX. A set absent from
 * CARD_MAX, such as any asset entry, opens as one page.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardList {
	public static string[] ASSET = new string[] {
		"Assets/1", "Assets/2", "Assets/3", "Assets/4", "Assets/5", "Assets/6", "Assets/7", "Assets/8", "Assets/9", "Assets/10", "Assets/11",
		"Assets/12", "Assets/13", "Assets/14", "Assets/15", "Assets/16", "Assets/17", "Assets/18", "Assets/19", "Assets/20", "Assets/21"
};
	public static string INTRO = "Intro";
	public static string REBIRTH = "Rebirth";
	/// <summary>
	/// Indexed by BossCard.idx; holds only four entries.
	/// </summary>
	public static string[] ALBA = new string[] { "1-Skeleton", "2-Slime", "3-Cow", "4-Zombie" };

	public static Dictionary<string, int> CARD_MAX = new Dictionary<string, int>() {
		{INTRO, 26},
		{REBIRTH, 13},
		{ALBA[0], 44},
		{ALBA[1], 33},
		{ALBA[2], 23},
		{ALBA[3], 22}
	};
}
