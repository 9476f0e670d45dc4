/*
 * Static game settings and content: ad cooldown, starting values, names with parallel per-item
 * arrays, dialogue lines and UI colours. Several array lengths set loop and curve counts
 * elsewhere, so entries must be added in step with BM_Info rows.
 */
using UnityEngine;

public class Config {
	// AD
	public static int AD_COOLTIME_SECONDS = 30;
	// critical
	public static float CRITICAL_RATE_INIT = 0.01f; // 1%

	public static uint INIT_MANA = 5;

	/////////////////////////////////////////////////////////////////////////////
	//media
	public static string FACEBOOK_URL = "https://www.facebook.com/examplegamestudio";
	public static string RATE_URL = "market://details?id=com.example.ticklewar_g";
	/////////////////////////////////////////////////////////////////////////////
	//title
	public static string[] ALBA_NAMES = new string[] { "", "", "", "", "", "", "", "", "", "" };
	/// <summary>
	/// ALBA_NAMES (10 entries) and SKILL_NAMES (11 entries) set how many alba and skill curves
	/// BalanceManager.SetCurves takes from BM_Info.data. Changing either length shifts every later
	/// row.
	/// </summary>
	public static string[] SKILL_NAMES = new string[] { "", "", "", "", "", "", "", "", "", "", "" };
	/// <summary>
	/// Parallel to SKILL_NAMES. The 30-level skills at indices 2, 5, 8 and 10 are the cooldown
	/// skills whose value rows are linear: 586 at level 1, minus 14 per level, so 180 at level 30.
	/// </summary>
	public static uint[] SKILL_LEVEL_MAX = new uint[] { 50, 50, 30, 50, 50, 30, 50, 50, 30, 50, 30 };
	public static string[] SKILL_UNIT = new string[] { "%", " SkillTime", " CoolTime", "/1sec", " SkillTime", " CoolTime", "%", "SkillTime", " CoolTime", " X", " CoolTime" };
	public static string[] ACTIVE_SKILL_NAMES = new string[] { "", "", "", "" };
	public static string[] ACTIVE_SKILL_DESC = new string[] { "", "", "", "" };
	/// <summary>
	/// Its five entries bound the loop in LoadBMData that loads the tickle buff and cost overrides.
	/// </summary>
	public static string[] TICKLE_ACTION_NAMES = new string[] { "옆에서 간지럽히기", "앞뒤로 팡팡팡", "다리벌려 간지럽히기", "수그려 간지럽히기", "사방 간지럽히기" };

	/// <summary>
	/// Three entries here give three rebirth cost curves and three rebirth value curves;
	/// REBIRTH_LEVEL_MAX and REBIRTH_DESCS run parallel to it.
	/// </summary>
	public static string[] REBIRTH_NAMES = new string[] { "", "", "" };
	public static uint[] REBIRTH_LEVEL_MAX = new uint[] { 1000, 1000, 100 };
	/// <summary>
	/// {0} is a composite-format placeholder for the value.
	/// </summary>
	public static string[] REBIRTH_DESCS = new string[] { "+{0}%", "+{0}%", "+{0}%" };
	
	public static string[] MILESTONE_NAMES = new string[] { "STAGE"};

////////
	public static string[] ASSET_NAMES = new string[] { "30평던전", "몬스터 집", "젤리하우스", "유령의 집", "몬스터 전원주택",
		"드라큐라성", "몬스터 호텔", "노래방", "탁구장", "당구장", "볼링장", "커피숍", "꽃가게", "무기상점",
		"500년 된 젤리", "카우가의 호리병", "전설의 오크 방망이", "신기한 늑대가면", "메두사의 빗자루", "스켈레톤의 망토", "사신의 학습노트"
	};

	public static string[] TALKS_IDLE = new string[] {
		"이런 쥐새퀴 같은 놈!", "여기가 어디라고 감히!", "후후후… 겁을 상실한 놈이로군..", "혼꾸녕을 내주마!!", "고통스럽게 죽여주마!!",
		"후회할 선택을 했구나!", "오지 말아야 할 곳에 왔다!", "그냥 돌아갈 생각은 마라!", "영혼까지 탈탈 털어주마!", "죽음에 대해 생각해본 적이 있는가~",
		"목숨 귀한 줄 모르는 애송이군!", "꺼져라!", "진정한 악의 힘을 보여주마!", "영원한 고통에 몸부림치게 될 것이다!", "죽음의 그림자가 보이는구나~",
		"간만에 보는 싱싱한 인간이로군!", "지옥의 불구덩이에 빠트려주마!", "하찮은 필멸의 존재로군!", "죽기전에 기도나 하거라!", "여기까지 오게 만든 너의 운명을 저주해라~",
		"내 발바닥을 핥게 해주마!!", "용서치 않겠다!!", "산산조각 내주마!"
	};

	public static string[] TALKS_ATTACKED1 = new string[] {
		"제발 멈춰줘~", "거긴 안돼~!", "그…그만~!!", "이.. 이건 뭐지??", "웃음을 멈출 수가 없어!!!",
		"뭐.. 뭐냐~!", "토할 것 같아!", "이러다.. 정말..", "아…안돼..!!", "멈춰~~ 멈추란 말이야~~",
		"죄송합니다!", "그냥 때려주세요~~ 아흑!!", "바…반칙…! 반칙이다!!", "너.. 너의 정체가 뭐냐~!!", "자… 잠깐… ",
		"제발…!!", "잠깐~! 잠깐만!!", "커흑~!!", "거.. 거긴…. ", "못 견디겠어!!",
		"잘못했어요!!", "제발 그만해!!", "아흑~~~~!!", "뭐.. 뭐하는 놈이냐…!!", "차라리 날 죽여~~!",
		"이렇게 웃길수가!!", "너무 웃겨!!", "배가 너무 아파!!", "하지마~", "아하하하하하",
		"ㅎㅎㅎㅎㅎ", "ㅋㅋㅋㅋㅋㅋ", "쿠헤헤헤헤헤", "키키키키키", "케케케케",
		"우하핫핫핫", "컄컄캬캬컄", "으핡핡핡핳핳핡", "아하핧하아핡", "힠ㅋ킄ㅋ크흐크ㅡ킄ㅋㅋ",
		"므흐흐흐흐", "푸하하하", "우헤헤헤헤", "아흐흫흐흫읗"
	};

	public static string[] TALKS_DEAD = new string[] {
		"부.. 분하다…", "간지럼에 당할 줄이야..", "이렇게 웃기게 지다니..", "기… 기가 막히는군..", "이럴수가… ",
		"내가.. 졌다…", "이런.. 어처구니 없는…", "도저히 이길수가 없다…", "눈물은 메마른줄 알았는데..", "수치스러워",
		"아 젠장… 말도안돼….", "쓰러지니 살것같아"
	};
	/////////////////////////////////////////////////////////////////////////////
	//color
	public static Color CLR_NO_MONEY = new Color32(255, 230, 230, 255);
	/// <summary>
	/// Color32 channels in the 0-255 range map to Color's 0-1 range, so 133 becomes about 0.52.
	/// BuyTickleAction uses this colour, CLR_NO_MONEY and CLR_NORMAL.
	/// </summary>
	public static Color CLR_AFFORDABLE = new Color32(133, 242, 121, 255);
	public static Color CLR_AVAILABLE = new Color32(166, 239, 255, 255);
	public static Color CLR_NORMAL = new Color32(255, 255, 255, 255);
	public static Color CLR_YELLOW = new Color32(255, 216, 0, 255);
	public static Color CLR_HPBAR = new Color32(240, 138, 0, 255);
	public static Color CLR_DARK = new Color32(100, 100, 100, 255);
}
