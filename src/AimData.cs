/*
 * Static tables for the achievement goals. They hold an icon resource path for each goal and, for
 * each goal and level, a description template and a reward count.
 */
using UnityEngine;

public class AimData
{
	public static string[] Pic =
	{
		"AimIcon/0",
		"AimIcon/1",
		"AimIcon/2",
		"AimIcon/3",
		"AimIcon/4",
		"AimIcon/5",
		"AimIcon/6",
		"AimIcon/7"
	};
	
	/// <summary>
	/// The row is the goal index and the column is the goal's current level. AimItem replaces each
	/// # with the current condition. The last row has three levels, then MAX, then null padding.
	/// </summary>
	public static string[,] Description =
	{
		{
			"#",
			"#",
			"#",
			"#",
			"#",
			"MAX"
		},
		{
			"#",
			"#",
			"#",
			"#",
			"#",
			"MAX"
		},
		{
			"#",
			"#",
			"#",
			"#",
			"#",
			"MAX"
		},
		{
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv MAX"
		},
		{
			"#",
			"#",
			"#",
			"#",
			"#",
			"MAX"
		},
		{
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv MAX"
		},
		{
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv MAX"
		},
		{
			"Lv #",
			"Lv #",
			"Lv #",
			"Lv MAX",
			null,
			null
		},
	};
	
	public static uint[,] RewardCnt =
	{
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
		{1, 2, 3, 4, 5, 0},
	};
	
	public static uint GetTotalLevel()
	{
		// Each row's final column holds the MAX text, so the levels per goal are the column count
		// less one: 8 rows × (6 − 1) = 40.
		return (uint)(Description.GetLength(0) * (Description.GetLength(1) - 1));
	}
}
