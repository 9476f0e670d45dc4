/*
 * Checks game rules through the shared GameTest harness. Each test seeds saved values with Start
 * as key and value pairs, then drives managers reached through Stat and GameManager.Instance. Wait
 * advances the clock, and Press calls a named method on a named object's component. Most tests end
 * with NoErrors, so a logged error fails them even when every assertion passes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void BalanceCurvesAndCosts()
    {
        // Hero level 10 and stage 100 set the inputs for every expected value below until the
        // stage is changed to 90.
        Start("heroLv", "10", "stage", "100");
        BalanceManager bm = Stat.bm;
        Assert.Equal(100000 * (float)Math.Pow(0.01, 1.15) + 1, bm.GetGPC(), 1);
        float three = 0;
        // The cost of three upgrades is expected to be the sum of single-level costs at levels 10,
        // 11 and 12. Level 10 alone gives 10,000,000 × 0.01^2.08 + 10, which is about 701.8.
        for (uint lv = 10; lv < 13; lv++) three += 10000000 * (float)Math.Pow(lv / 1000.0, 2.08) + 10;
        Assert.Equal(three, bm.GetHeroUpgradeCost(3), 1);
        // Curve 37 falls by 14 per step from 600. Step 43 would give 600 − 602 = −2, and the
        // expected 0 shows the value stops at zero.
        Assert.Equal(586f, new BmCurve_linear(37).GetCurve(1));
        Assert.Equal(600f, new BmCurve_linear(37).GetCurve(0));
        Assert.Equal(0f, new BmCurve_linear(37).GetCurve(43));
        // Row 0 is set to the log type before the curve is built, and at x = 0 the curve should
        // return column 3 of that row.
        BM_Info.data[0, 4] = BM_Info.CURVE_TYPE_LOG;
        Assert.Equal(BM_Info.data[0, 3], new BmCurve_log(0).GetCurve(0), 3);
        // Stage 100 is boss index 9, as the boss-stage test shows, so the rate is twice curve 47
        // at 9.
        Assert.Equal(2 * new BmCurve_exp(47).GetCurve(GameManager.Instance.StageMgr.GetBossIndex()), bm.GetBossHpRate(), 3);
        Assert.Equal(new BmCurve_exp(3).GetCurve(100) * BM_Info.SUPER_BOSS_REWARD_RATE, bm.GetMonsterReward(), 1);
        // Moving from stage 100 to stage 90 switches the expected reward multiplier from
        // SUPER_BOSS_REWARD_RATE to BOSS_REWARD_RATE.
        Stat.stage = 90;
        Assert.Equal(new BmCurve_exp(3).GetCurve(90) * BM_Info.BOSS_REWARD_RATE, bm.GetMonsterReward(), 1);
        NoErrors();
    }

    [Fact]
    public void CurrencyUnitsStepByTenThousandAndShowAtMostThreeParts()
    {
        // Amounts are split into groups of four digits. 1,234,567 is 123 × 10,000 + 4,567, and
        // 100,020,008 gives the parts 1B, 2A and 8. An empty lowest part still leaves the trailing
        // space, as in "2A ".
        Assert.Equal("0", CurrencyConverter.GetStr(0));
        Assert.Equal("9,999", CurrencyConverter.GetStr(9999));
        Assert.Equal("2A ", CurrencyConverter.GetStr(20000));
        Assert.Equal("123A 4,567", CurrencyConverter.GetStr(1234567));
        Assert.Equal("1B 2A 8", CurrencyConverter.GetStr(100020008f));
        Assert.Equal("3D ", CurrencyConverter.GetStr(3E16f));
        // With a limit of 1, only the highest unit part is kept.
        Assert.Equal("123A ", CurrencyConverter.GetCurrencyUnitWithLimit(1234567, 1));
    }

    [Fact]
    public void CloudSaveStringRoundTripsAndBadOrMissingValuesLoadAsDefaults()
    {
        Start("gold", "1234", "cash", "9");
        // The save string is a run of key|value pairs joined by '&', starting with gold and cash
        // and ending with aimLv_7.
        Stat.Save();
        SaveToCloud saver = new GameObject("saver").AddComponent<SaveToCloud>();
        string data = saver.GetSaveData();
        Assert.StartsWith("gold|1234&cash|9&", data);
        Assert.EndsWith("aimLv_7|0", data);
        // "gold|5|6" has three fields and "noise" has none. The expected results give gold 0 from
        // the bad pair and stage 4 from the good one, and cash and heroLv, which are absent, also
        // come back as 0.
        saver.Load("gold|5|6&stage|4&noise");
        Wait(0.1f);
        Assert.Equal(0f, Stat.gold);
        Assert.Equal(4u, Stat.stage);
        Assert.Equal(0u, Stat.cash);
        Assert.Equal(0u, Stat.heroLv);
        NoErrors();
    }

    [Fact]
    public void BuysAreRefusedWithoutGoldManaOrCoins()
    {
        // With no cash and default gold, every purchase returns false and leaves its state
        // untouched. Skill levels stay at their starting value of 1.
        Start("cash", "0");
        Assert.False(Stat.AlbaHire(0));
        Assert.False(Stat.AlbaLvUpAll(0, 10, 1));
        Assert.False(Stat.BuyTickleAction(0));
        Assert.False(Stat.SkillBuy(0, 1));
        Assert.False(Stat.SkillBuyByMana(1, 1));
        Assert.False(Stat.RebirthLvUp(0));
        Assert.False(GameManager.Instance.AssetMgr.Buy(0));
        Assert.Equal(0u, Stat.albaLv[0]);
        Assert.False(Stat.tickleAction[0]);
        Assert.Equal(new uint[] { 1, 1 }, new[] { Stat.skillLv[0], Stat.skillLv[1] });
        Assert.Equal(0u, Stat.rebirthLv[0]);
        Assert.Equal(0u, Stat.assetTime[0]);
        NoErrors();
    }

    [Fact]
    public void BossAndSuperBossStagesAndIndices()
    {
        Start();
        Stage stage = GameManager.Instance.StageMgr;
        uint[] stages = { 5, 10, 25, 100, 210 };
        string seen = "";
        foreach (uint s in stages)
        {
            Stat.stage = s;
            seen += s + ":" + stage.IsBossStage() + "," + stage.IsSuperBossStage() + "," + stage.GetBossIndex() + "," + stage.GetSuperBossIndex() + " ";
        }
        // Stages 10, 100 and 210 are boss stages, and only 100 is a super boss. Boss indices run
        // 0, 0, 1, 9, 20, and only 210 reaches super boss index 1.
        Assert.Equal("5:False,False,0,0 10:True,False,0,0 25:False,False,1,0 100:True,True,9,0 210:True,False,20,1 ", seen);
    }

    [Fact]
    public void MilestoneShowsOncePerHundredAndItsOkOpensTheShareWindow()
    {
        Start("stage", "100");
        // Passing stage 100 shows the milestone message and records 100 as the first milestone.
        GameManager.Instance.StageMgr.NextStage();
        Wait(0.1f);
        Assert.Equal("100층 돌파!", Text("titleTxt"));
        Assert.Equal(100u, Stat.milestones[0]);
        Press("MilestoneMsg(Clone)", "OnClickOK");
        Wait(0.1f);
        Assert.NotNull(Find("ShareWin(Clone)"));
        Press("ShareWin(Clone)", "OnClickFacebook");
        Assert.Contains(log, l => l.StartsWith("Share on Facebook: "));
        // Later stages within the same hundred show no message, even after jumping to 250.
        GameManager.Instance.StageMgr.NextStage();
        Wait(0.1f);
        Assert.Null(Find("MilestoneMsg(Clone)"));
        GameManager.Instance.StageMgr.GoStage(250);
        GameManager.Instance.StageMgr.NextStage();
        Wait(0.1f);
        Assert.Null(Find("MilestoneMsg(Clone)"));
        GameManager.Instance.StageMgr.GoStage(300);
        GameManager.Instance.StageMgr.NextStage();
        Wait(0.1f);
        Assert.Equal("300층 돌파!", Text("titleTxt"));
        NoErrors();
    }

    [Fact]
    public void AimRewardsGrowWithTheLevelAndStopAtTheMax()
    {
        // Aim 0 starts at level 2, where its reward is 3. The three level-ups then pay 3, 4 and 5,
        // one more per level.
        Start("stage", "100000", "aimLv_0", "2");
        IAimable stageAim = GameManager.Instance.aimMgr.GetAim(0);
        Assert.Equal(3u, stageAim.GetReward());
        stageAim.LevelUp();
        stageAim.LevelUp();
        stageAim.LevelUp();
        Assert.Equal(5u, Stat.aimLv[0]);
        Assert.Equal(5u + 3 + 4 + 5, Stat.cash);
        // Level 5 is not complete even with stage 100,000.
        Assert.False(stageAim.IsComplete());
        NoErrors();
    }

    [Fact]
    public void SellAllPaysEachAssetsCurrentValue()
    {
        Start("gold", "60000");
        Assert.True(GameManager.Instance.AssetMgr.Buy(0));
        Assert.True(GameManager.Instance.AssetMgr.Buy(1));
        // Five seconds pass so that the current prices are read after time has run on the held
        // assets.
        Wait(5);
        float value = GameManager.Instance.AssetMgr.GetCurrentPrice(0) + GameManager.Instance.AssetMgr.GetCurrentPrice(1);
        GameManager.Instance.AssetMgr.SellAll();
        Assert.Equal(value, Stat.gold, 1);
        Assert.Equal(0f, GameManager.Instance.AssetMgr.GetTotalPrice());
        NoErrors();
    }

    [Fact]
    public void CooldownsRunOnTheClockAndMissingTimersAreOver()
    {
        Start();
        Assert.Equal(TimeSpan.Zero, TimerManager.Instance.GetTimeSpan(TimerCode.AD_2));
        TimerManager.Instance.SetTimer(TimerCode.AD_2, 30);
        Assert.InRange(TimerManager.Instance.GetTimeSpan(TimerCode.AD_2).TotalSeconds, 29.9, 30);
        Wait(31);
        // Once the 30 seconds have run out, the remaining span turns negative instead of stopping
        // at zero.
        Assert.True(TimerManager.Instance.GetTimeSpan(TimerCode.AD_2).TotalSeconds < 0);
        // A stored value of "0" reads back as a finished timer, the same as a timer that was never
        // set.
        PlayerPrefs.SetString(TimerCode.AD_2, "0");
        Assert.Equal(TimeSpan.Zero, TimerManager.Instance.GetTimeSpan(TimerCode.AD_2));
        NoErrors();
    }

    [Fact]
    public void BulkWindowStaysOpenWhileClickedEachSecond()
    {
        Start("gold", "1000000000");
        Press("MainMenu", "OpenMenu", "HeroMenu");
        Press("HeroUpgrade", "OnLongPressed");
        for (int i = 0; i < 4; i++)
        {
            Wait(0.9f);
            // Each press comes 0.9 seconds after the last and adds 10 levels, so four presses take
            // the hero from 1 to 41.
            Press("lvUp10", "OnClickLvUp10");
        }
        Assert.True(Find("HeroLvUpAll").GetComponent<LvUpAll>().IsOpened);
        Assert.Equal(41u, Stat.heroLv);
        // After 2.5 seconds without a click, the bulk window closes.
        Wait(2.5f);
        Assert.False(Find("HeroLvUpAll").GetComponent<LvUpAll>().IsOpened);
        NoErrors();
    }

    [Fact]
    public void HeroPosesUnlockOnlyInOrder()
    {
        // Actions 1 and 2 are unlocked while action 0 keeps its default. After ten attacks,
        // attackType stays at 1.
        Start("tickleAction_1", "True", "tickleAction_2", "True");
        for (int i = 0; i < 10; i++) GameManager.Instance.hero.Attack();
        Assert.Equal(1, GameManager.Instance.hero.container.GetComponent<Animator>().GetInteger("attackType"));
        NoErrors();
    }
}
