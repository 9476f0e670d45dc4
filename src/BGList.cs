/*
 * Background ids for Bg.SetBG: 100 selects the normal background, and 1 to 10 select the matching
 * boss backgrounds.
 */
using UnityEngine;

public class BGList {
	public static uint NORMAL = 100;
	public static uint BOSS_1 = 1;
	public static uint BOSS_2 = 2;
	public static uint BOSS_3 = 3;
	public static uint BOSS_4 = 4;
	public static uint BOSS_5 = 5;
	public static uint BOSS_6 = 6;
	public static uint BOSS_7 = 7;
	public static uint BOSS_8 = 8;
	public static uint BOSS_9 = 9;
	public static uint BOSS_10 = 10;
}
