/*
 * Prefab path codes for ObjectManager.ShowMessage, which prefixes "Prefebs/". For example, Option
 * loads "Prefebs/OptionWins/Option". The fields are static strings that are not readonly.
 */
using UnityEngine;

public class PrefebList {
    public static string DebugOption = "Debug/DebugOption";
    public static string HireAlbaWin = "HireAlbaWin";
    public static string CardMessage = "CardPage/CardMessage";
    public static string Option = "OptionWins/Option";
    public static string Cards = "OptionWins/Card";
    public static string CloudSave = "OptionWins/CloudSave";
    public static string Sounds = "OptionWins/Sounds";
    public static string Reboss = "Reboss";
    public static string ConfirmRb = "ConfirmRb";
    public static string ShareWin = "ShareWin";
    /// <summary>
    /// Code MilestoneManager passes when a milestone is reached.
    /// </summary>
    public static string MilestoneMsg = "MilestoneMsg";
    public static string AimBoard = "Aims/AimBoard";
}
