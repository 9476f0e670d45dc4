/// <summary>
/// Static balance tables that BalanceManager turns into curves. Each row of data is one curve with
/// five columns: max level, max value, curvature, initial value and curve type. title names the
/// rows in the same order. When BalanceManager is constructed, it first overwrites every cell, plus
/// the tickle and boss reward entries, with values saved in ObscuredPrefs under keys such as
/// "bm_2_3", falling back to these values. Only after that does it build the curves, so the arrays
/// here act as changeable defaults.
/// </summary>
public class BM_Info {
	/// <summary>
	/// BalanceManager.GetCurve reads these codes back from column 4 after a cast to int. Any code
	/// other than LOG or LINEAR falls back to the exponential curve.
	/// </summary>
	public const int CURVE_TYPE_EXP = 0;
	public const int CURVE_TYPE_LOG = 1;
	public const int CURVE_TYPE_LINEAR = 2;

	/// <summary>
	/// Its 57 entries bound the row loop in BalanceManager.LoadBMData, so a row added to data
	/// without a title here would never be overridden from prefs.
	/// </summary>
	public static string[] title = new string[] {
		"heroGPC",          // + 0
		"monsHP",           // + 1
		"heroCost",         // + 2
		"monRWD",           // + 3
		"albaCost0",        // + 4
		"albaCost1",        // + 5
		"albaCost2",        // + 6
		"albaCost3",        // + 7
		"albaCost4",        // + 8
		"albaCost5",        // + 9
		"albaCost6",        // + 10
		"albaCost7",        // + 11
		"albaCost8",        // + 12
		"albaCost9",        // + 13
		"albaGps0",         // + 14
		"albaGps1",         // + 15
		"albaGps2",         // + 16
		"albaGps3",         // + 17
		"albaGps4",         // + 18
		"albaGps5",         // + 19
		"albaGps6",         // + 20
		"albaGps7",         // + 21
		"albaGps8",         // + 22
		"albaGps9",         // + 23
		"skillCost0",       // + 24
		"skillCost1",       // + 25
		"skillCost2",       // + 26
		"skillCost3",       // + 27
		"skillCost4",       // + 28
		"skillCost5",       // + 29
		"skillCost6",       // + 30
		"skillCost7",       // + 31
		"skillCost8",       // + 32
		"skillCost9",       // + 33
		"skillCost10",      // + 34
		"skillValue0",      // + 35
		"skillValue1",      // + 36
		"skillValue2",      // + 37
		"skillValue3",      // + 38
		"skillValue4",      // + 39
		"skillValue5",      // + 40
		"skillValue6",      // + 41
		"skillValue7",      // + 42
		"skillValue8",      // + 43
		"skillValue9",      // + 44
		"skillValue10",     // + 45
		"bossTime",         // + 46
		"bossHpRate",       // + 47
		"sBossTime",        // + 48
		"sBossHpRate",      // + 49
		"rebirthReward",    // + 50
		"rebirthCost0",     // + 51
		"rebirthCost1",     // + 52
		"rebirthCost2",     // + 53
		"rebirthValue0",    // + 54
		"rebirthValue1",    // + 55
		"rebirthValue2"     // + 56
	};

	/// <summary>
	/// Row order must match the order in which BalanceManager.SetCurves consumes rows: four single
	/// curves, 10 alba costs, 10 alba GPS, 11 skill costs, 11 skill values, four boss rows, one
	/// rebirth reward, 3 rebirth costs and 3 rebirth values. An exp row gives maxValue * (lv /
	/// maxLv)^curvature + initValue. So heroGPC at level 500 is 100000 * 0.5^1.15 + 1, about
	/// 45,000, and levels past max level keep growing. A row of {1, 1, 1, 0} reduces to the level
	/// itself, and {1, 2, 1, 0} gives 2 per level.
	/// </summary>
	public static float[,] data = new float[,] {
		//{ max lv, max value, curvature, init value, curve type}				//title
		// hero GPC
		{1000, 1000 * 100, 1.15f, 1, CURVE_TYPE_EXP},							//heroGPC
		// stage monster HP
		{1000, 1000 * 120000, 1.85f, 1, CURVE_TYPE_EXP},						//monsHP
		// hero upgrade balance
		{1000, 1000 * 10000, 2.08f, 10, CURVE_TYPE_EXP},						//heroCost
		// stage monster reward
		{1000, 1000 * 2500, 1.9f, 10, CURVE_TYPE_EXP},							//monRWD
		// alba upgrade cost
		{1000, 1000 * 120, 1.15f, 800, CURVE_TYPE_EXP},							//albaCost
		{1000, 1000 * 400, 1.15f, 5000, CURVE_TYPE_EXP},						//albaCost
		{1000, 1000 * 1000, 1.15f, 20000, CURVE_TYPE_EXP},						//albaCost
		{1000, 1000 * 2450, 1.15f, 70000, CURVE_TYPE_EXP},						//albaCost
		{1000, 1000 * 8000, 1.15f, 250000, CURVE_TYPE_EXP},						//albaCost
		{1000, 1000 * 25000, 1.11f, 1000000, CURVE_TYPE_EXP},					//albaCost
		{1000, 1000 * 50000, 1.07f, 2500000, CURVE_TYPE_EXP},					//albaCost
		{1000, 1000 * 150000, 1.04f, 10000000, CURVE_TYPE_EXP},					//albaCost
		{1000, 1000 * 500000, 1.02f, 50000000, CURVE_TYPE_EXP},					//albaCost
		{1000, 1000 * 1000000, 1.01f, 125000000, CURVE_TYPE_EXP},				//albaCost
		// alba GPS
		{1000, 1000 * 100, 1.25f, 170, CURVE_TYPE_EXP},							//albaGps
		{1000, 1000 * 215, 1.27f, 387, CURVE_TYPE_EXP},							//albaGps
		{1000, 1000 * 494.5f, 1.3f, 939.55f, CURVE_TYPE_EXP},					//albaGps
		{1000, 1000 * 1087.9f, 1.35f, 2175.8f, CURVE_TYPE_EXP},					//albaGps
		{1000, 1000 * 2175.8f, 1.4f, 4569.18f, CURVE_TYPE_EXP},					//albaGps
		{1000, 1000 * 4460.39f, 1.45f, 9812.858f, CURVE_TYPE_EXP},				//albaGps
		{1000, 1000 * 9366.819f, 1.5f, 21543.684f, CURVE_TYPE_EXP},				//albaGps
		{1000, 1000 * 20138.66f, 1.55f, 48332.785f, CURVE_TYPE_EXP},			//albaGps
		{1000, 1000 * 44305.052f, 1.67f, 110762.63f, CURVE_TYPE_EXP},			//albaGps
		{1000, 1000 * 99686.37f, 1.85f, 299059.12f, CURVE_TYPE_EXP},			//albaGps
		// skill upgrade cost
		{30, 1000 * 1900, 1.4f, 100000, CURVE_TYPE_EXP},						//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{30, 1000 * 1900, 1.3f, 100000, CURVE_TYPE_EXP},						//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{30, 1000 * 1900, 1.2f, 100000, CURVE_TYPE_EXP},						//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		{30, 1000 * 1900, 1.1f, 100000, CURVE_TYPE_EXP},						//skillCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//skillCost
		// skill value
		{30, 4, 1, 1, CURVE_TYPE_EXP},											//skillValue
		{30 * 1, 50, 1, 10, CURVE_TYPE_EXP},									//skillValue
		{0, 0, -14, 586, CURVE_TYPE_LINEAR},									//skillValue
		{30 * 1, 90, 1, 30, CURVE_TYPE_EXP},									//skillValue
		{30 * 1, 50, 1, 10, CURVE_TYPE_EXP},									//skillValue
		{0, 0, -14, 586, CURVE_TYPE_LINEAR},									//skillValue
		{30 * 1, 600, 1, 200, CURVE_TYPE_EXP},									//skillValue
		{30 * 1, 50, 1, 10, CURVE_TYPE_EXP},									//skillValue
		{0, 0, -14, 586, CURVE_TYPE_LINEAR},									//skillValue
		{30 * 1, 100, 1, 100, CURVE_TYPE_EXP},									//skillValue
		{0, 0, -14, 586, CURVE_TYPE_LINEAR},									//skillValue
		// boss time, hp rate
		{1000, 45, 1.2f, 20, CURVE_TYPE_EXP},									//bossTime
		{2000, 80, 1.5f, 4.1f, CURVE_TYPE_EXP},									//bossHpRate
		{1000, 90, 1.2f, 30, CURVE_TYPE_EXP},									//sBossTime
		{2000, 192.1f, 1.5f, 7.9f, CURVE_TYPE_EXP},								//sBossHpRate
		// rebirth reward
		{1, 1, 1, -91, CURVE_TYPE_EXP},											//rebirthReward
		// rebirth upgrade cost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//rebirthCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//rebirthCost
		{1, 1, 1, 0, CURVE_TYPE_EXP},											//rebirthCost
		// rebirth skill value
		{1, 2, 1, 0, CURVE_TYPE_EXP},											//rebirthValue
		{1, 2, 1, 0, CURVE_TYPE_EXP},											//rebirthValue
		{1, 2, 1, 0, CURVE_TYPE_EXP}											//rebirthValue
	};

	// tickle action
	public static int[] TICKLE_ACTION_BUFF = new int[] { 4, 10, 18, 28, 40 };
	/// <summary>
	/// Paired by index with TICKLE_ACTION_BUFF above, which BuyTickleAction shows as "+N%".
	/// LoadBMData walks both arrays over TICKLE_ACTION_NAMES.Length, so all three keep five
	/// entries.
	/// </summary>
	public static int[] TICKLE_ACTION_COST = new int[] { 10000, 50000, 400000, 2000000, 10000000 };

	// asset
	public static float[] ASSET_INIT_PRICE = new float[] { 20000f, 40000f, 80000f, 160000f, 320000f,
		640000f, 1280000f, 5000000f, 10000000f, 20000000f,
		40000000f, 80000000f, 160000000f, 320000000f, 1000000000f,
		2000000000f, 4000000000f, 8000000000f, 16000000000f, 32000000000f, 64000000000f
		};

	/// <summary>
	/// Paired by index with ASSET_INIT_PRICE. Both hold 21 entries, as do Config.ASSET_NAMES and
	/// CardList.ASSET, which AssetCard indexes with the same idx.
	/// </summary>
	public static float[] ASSET_INCREASE_RATE = new float[] { 3.1f, 6.0f, 11.6f, 22.4f, 43.2f, 83.2f, 160.0f,
		600f, 1140f, 2160f, 4080f, 7680f, 14400f, 26880f, 75000f, 136000f, 244000f, 432000f, 752000f, 1280000f, 2112000f
};
	/// <summary>
	/// Multiplies the base stage reward on super boss stages in GetMonsterReward. Unlike
	/// BOSS_REWARD_RATE, it has no prefs override in LoadBMData.
	/// </summary>
	public static int SUPER_BOSS_REWARD_RATE = 10;
	public static int BOSS_REWARD_RATE = 2;
}
