/*
 * Constant key names for ad, skill and cooldown timers, so every caller uses one spelling per
 * timer.
 */
using UnityEngine;

public class TimerCode {

    public const string AD_1 = "adTimer";
    public const string AD_2 = "adTimer2";
    public const string AD_3 = "adTimer3";
    public const string AD_4 = "adTimer4";

    public const string SkillTime_1 = "timerSkill1";

    public const string CoolTime_1 = "timerCool1";
    public const string CoolTime_2 = "timerCool2";
    public const string CoolTime_3 = "timerCool3";
    public const string CoolTime_4 = "timerCool4";
    public const string CoolTime_5 = "timerCool5";
}
