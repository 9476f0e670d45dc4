/*
 * Drives the debug panel, the HUD and menu toggles, and the WP8 popups through the scene as a
 * player would. Each test starts from a save built by Start, presses button handlers by object and
 * method name, runs the engine clock with Wait, and reads state back from Stat, Monster and UI
 * texts. The short waits after presses give deferred UI updates and destructions a frame to run.
 * Answer turns a popup's OnComplete event into a return value so each button's outcome can be
 * compared directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class JobTests : GameTest
{
    [Fact]
    public void Job22_DebugPanelUnlocksOnceCheatsOnlyInADebugBuildAndKeepsBalanceEdits()
    {
        Start("gold", "10");
        Press("BottomMenu", "OnClickSetting");
        // Start passed debug as false, so the settings window shows no debug button and the panel
        // can only be reached from Option with the password.
        Assert.Null(Find("DebugModeBtn"));
        Press("Option(Clone)", "OnClickDebugBtn");
        Host.Type("PwInput", "wrong");
        Press("DebugOption(Clone)", "OnEditPw", "PwInput");
        // A wrong password is expected to close the panel after a short delay.
        Wait(0.1f);
        Assert.Null(Find("DebugOption(Clone)"));
        Press("Option(Clone)", "OnClickDebugBtn");
        Host.Type("PwInput", DebugMode.PW);
        Press("DebugOption(Clone)", "OnEditPw", "PwInput");
        Assert.Null(Find("auth"));
        Press("DebugOption(Clone)", "OnClickMoneyMax");
        // With the right password no "auth" object is left, yet the money cheat must still leave
        // gold at 10 while debug is false.
        Assert.Equal(10f, Stat.gold);

        debug = true;
        // Restart reuses the same save with debug now true, so the debug button appears and opens
        // the panel without a password.
        Restart();
        Press("BottomMenu", "OnClickSetting");
        Wait(0.1f);
        Press("DebugModeBtn", "OnClickDebugBtn");
        Wait(0.1f);
        Assert.Null(Find("auth"));
        Press("DebugOption(Clone)", "OnClickMoneyMax");
        // The cheat adds 1e9 to the existing 10 gold rather than replacing it.
        Assert.Equal(10f + 1e9f, Stat.gold);
        Press("DebugOption(Clone)", "OnClickOpenBM1");
        Wait(0.1f);
        // Balance edits: 7.5 goes into data[12, 1] and 12345 becomes the cost of tickle action 0.
        Host.Type("input2#12", "7.5");
        Press("input2#12", "OnEndEdit_2");
        Press("DebugOption(Clone)", "OnClickOpenBM2");
        Wait(0.1f);
        Host.Type("tActionCost0", "12345");
        Press("bm_win2", "OnEditTActionCost", "0");
        Host.Type("stageInput", "42");
        Press("DebugOption(Clone)", "GoStage");
        Assert.Equal(42u, Stat.stage);
        // The live tables are scrambled before the restart, so the checks pass only if the edits
        // are read back from the save. The GameTest constructor restores the shipped tables before
        // the next test.
        BM_Info.TICKLE_ACTION_COST[0] = 10000;
        BM_Info.data[12, 1] = 0;
        Restart();
        Assert.Equal(7.5f, BM_Info.data[12, 1]);
        Assert.Equal(12345f, Stat.bm.GetTickleActionCost(0));
        Press("BottomMenu", "OnClickSetting");
        Wait(0.1f);
        Press("DebugModeBtn", "OnClickDebugBtn");
        Wait(0.1f);
        Press("DebugOption(Clone)", "OnClickInit");
        Wait(0.1f);
        Press("BottomMenu", "OnClickSetting");
        Press("Option(Clone)", "OnClickRanking");
        Wait(0.2f);
        // After OnClickInit, pressing the ranking button must leave exactly one "Player
        // Connected!" line in the whole log.
        Assert.Single(log, l => l == "Player Connected!");
        NoErrors();
    }

    [Fact]
    public void Job23_MenusOpenAndCloseAndTheHudFollowsTheState()
    {
        Start("stage", "51", "gold", "100");
        Wait(0.5f);
        Assert.Equal(Stat.cash.ToString(), Text("manaCnt"));
        Assert.Equal(CurrencyConverter.GetStr(Monster.hp) + " / " + CurrencyConverter.GetStr(Monster.hp_max), Text("hpTxt"));
        Assert.True(Find("Nmark_heroLv").GetComponent<Nmark>().icon.activeSelf);
        Assert.False(Find("AssetMenuBtn").GetComponent<LockBtn>().locked.activeSelf);
        // At stage 51 the asset menu is expected to be unlocked and the rebirth menu still locked.
        Assert.True(Find("RebirthMenuBtn").GetComponent<LockBtn>().locked.activeSelf);
        Press("MainMenu", "OpenMenu", "SkillMenu");
        // Opening a menu removes MainMenu, and closing that menu brings MainMenu back.
        Assert.Null(Find("MainMenu"));
        Press("SkillMenuClose", "CloseMenu");
        Assert.Null(Find("SkillMenu"));
        Assert.NotNull(Find("MainMenu"));
        Stat.stage = 59;
        GameManager.Instance.StageMgr.NextStage();
        // NextStage moves from 59 to 60. After 2 + 3 seconds the timer bar must have drained, but
        // not below half.
        Wait(2 + 3);
        Assert.InRange(Find("timerBar").GetComponent<TimerBar>().innerBar.fillAmount, 0.5f, 0.99f);
        NoErrors();
    }

    [Fact]
    public void Job24_WP8PopupsReportTheirAnswerAndGo()
    {
        Start();
        WP8Dialog dialog = WP8Dialog.Create("title", "message");
        // Ok gives YES on both popup kinds. Cancel gives NO on a dialog but DECLINED on the
        // rate-us popup.
        Assert.Equal(WP8DialogResult.YES, Answer(dialog, dialog.OnOkDel));
        WP8RateUsPopUp rate = WP8RateUsPopUp.Create("rate", "us");
        Assert.Equal(WP8DialogResult.DECLINED, Answer(rate, rate.OnCancelDel));
        WP8Dialog no = WP8Dialog.Create("title", "message");
        Assert.Equal(WP8DialogResult.NO, Answer(no, no.OnCancelDel));
        WP8RateUsPopUp rated = WP8RateUsPopUp.Create("rate", "us");
        Assert.Equal(WP8DialogResult.YES, Answer(rated, rated.OnOkDel));
        Wait(0.1f);
        // Answering is expected to destroy each popup, so after a frame all four compare equal to
        // null.
        Assert.True(dialog == null && rate == null && no == null && rated == null);
        NoErrors();
    }

    /// <summary>What the popup reports to OnComplete when the button's handler runs; null if nothing.</summary>
    static WP8DialogResult? Answer(WP8PopupBase popup, Action handler)
    {
        // Stays null if the handler does not raise OnComplete during the call, so a popup that
        // reports late or never reads as null.
        WP8DialogResult? answer = null;
        popup.OnComplete += r => answer = r;
        handler();
        return answer;
    }
}
