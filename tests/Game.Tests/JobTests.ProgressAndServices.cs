/*
 * Plays the longer-running and service jobs: the boss timer and retry, rebirth, assets, story
 * cards, aims, options, the market, cloud save, rankings, auto-save and the back key. Several
 * tests set Stat fields directly to reach a state quickly, then let Wait run timers, or Restart
 * and Host.Start reload the save to prove it persisted. Mana counts assume 5 on a new save, as
 * Job17's unpaid purchase leaves it. Page narrows the object search to the card viewer's visible
 * children.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public partial class JobTests : GameTest
{
    [Fact]
    public void Job11_BossIsTimedRetriedWithTheBoosterOrLeftForTheFloorBelow()
    {
        Start("stage", "10");
        // Stage 10 opens with a boss: the game is paused under the bossAppear banner and resumes
        // after two seconds.
        Assert.True(GameManager.Instance.pause);
        Assert.True(Find("bossAppear") != null);
        // Boss hit points are the stage's monster hit points times the boss rate.
        float hpMax = Stat.bm.GetMonsterHp() * Stat.bm.GetBossHpRate();
        Assert.Equal(hpMax, Monster.hp_max, 1);
        Wait(2);
        Assert.False(GameManager.Instance.pause);
        Assert.True(Find("bossOutBtn").activeSelf);
        // Once the boss time has run out, four more seconds bring up the retry popup.
        Wait(Stat.bm.GetBossTime() + 4);
        Assert.NotNull(Find("Reboss(Clone)"));
        Press("Reboss(Clone)", "OnClickButton2");
        Assert.Equal(4u, Stat.cash);
        Wait(2);
        Assert.Equal(10u, Stat.stage);
        // The booster retry costs one mana, keeps stage 10, and starts the boss 300 × gpc below
        // its maximum.
        Assert.Equal(hpMax - Stat.gpc * 300, Monster.hp, 0);
        Wait(Stat.bm.GetBossTime() + 4);
        // Declining the second retry drops the game to stage 9 in boss-fail mode. Even a kill
        // there keeps stage 9 until bossInBtn goes back to 10 and ends the mode.
        Press("Reboss(Clone)", "OnClickClose");
        Wait(0.1f);
        Assert.Equal(9u, Stat.stage);
        Assert.True(Stat.isBossFailMode);
        Stat.heroLv = 1000;
        Press("MainPlay", "Clicked");
        Wait(3);
        Assert.Equal(9u, Stat.stage);
        Press("bossInBtn", "NextStage");
        Assert.Equal(10u, Stat.stage);
        Assert.False(Stat.isBossFailMode);
        NoErrors();
    }

    [Fact]
    public void Job12_RebirthPaysCoinsByStageAndCoinsBuyUpgrades()
    {
        Start("stage", "150");
        Press("MainMenu", "OpenMenu", "RebirthMenu");
        Wait(0.1f);
        // At stage 150 the menu promises 50 coins. Rebirth pays them, counts one rebirth and
        // returns to stage 1.
        Assert.Equal("50", Find("rbReward").GetComponent<Text>().text);
        Press("RebirthMenu", "OnClickRebirth");
        Press("ConfirmRb(Clone)", "OnClickOK");
        Assert.Equal(50u, Stat.rbCoin);
        Assert.Equal(1u, Stat.rbTotal);
        Assert.Equal(1u, Stat.stage);
        float gpc = Stat.gpc;
        Press("RebirthUpgrade0", "OnClickUpgrade");
        Assert.Equal(1u, Stat.rebirthLv[0]);
        Assert.Equal(49u, Stat.rbCoin);
        // The first upgrade costs one coin and raises gpc by GetRbValue(0) percent.
        Assert.Equal(gpc * (1 + Stat.bm.GetRbValue(0) / 100), Stat.gpc, 3);
        Stat.rebirthLv[2] = Config.REBIRTH_LEVEL_MAX[2];
        // With upgrade 2 already at its maximum, a press changes neither its level nor the coins.
        Press("RebirthUpgrade2", "OnClickUpgrade");
        Assert.Equal(Config.REBIRTH_LEVEL_MAX[2], Stat.rebirthLv[2]);
        Assert.Equal(49u, Stat.rbCoin);
        NoErrors();
    }

    [Fact]
    public void Job13_AssetsAreBoughtGrowAndAreSoldAtTheCurrentValue()
    {
        Start("gold", "100000");
        Press("MainMenu", "OpenMenu", "AssetMenu");
        Assert.True(GameManager.Instance.AssetMgr.room.activeSelf);
        Press("AssetMenu", "OpenMenu", "AssetBuy");
        Press("BuyAssetBtn0", "OnClickBuy");
        // Asset 0 costs 20000 of the 100000 gold and shows a story card, which OnClickEnd closes.
        Assert.Equal(80000f, Stat.gold);
        Assert.NotNull(Find("CardMessage(Clone)"));
        Press("pageClicker", "OnClickEnd");
        Wait(10.5f);
        // assetTime counts seconds held; the range 10 to 12 allows for frame timing around 10.5
        // seconds.
        Assert.InRange(Stat.assetTime[0], 10u, 12u);
        Assert.True(Find("AssetIcon0").GetComponent<AssetIcon>().pic.gameObject.activeSelf);
        Assert.StartsWith("총 자산 : 2", Text("totalPriceTxt"));
        float value = GameManager.Instance.AssetMgr.GetCurrentPrice(0);
        // The value grows 3.1 per second held, so 10 seconds gives 20031. Selling pays that amount
        // and clears the time.
        Assert.Equal(20000 + 3.1f * Stat.assetTime[0], value, 1);
        Press("AssetMenu", "CloseMenu");
        Press("AssetMenu", "OpenMenu", "AssetSell");
        Press("SellAssetBtn0", "OnClickSell");
        Assert.Equal(80000 + value, Stat.gold, 1);
        Assert.Equal(0u, Stat.assetTime[0]);
        // The first close leaves the sell view and the second leaves the asset menu, hiding the
        // room so taps reach the monster again.
        Press("AssetMenuClose", "CloseMenu");
        Press("AssetMenuClose", "CloseMenu");
        Assert.False(GameManager.Instance.AssetMgr.room.activeSelf);
        float hp = Monster.hp;
        Press("MainPlay", "Clicked");
        Assert.True(Monster.hp < hp);
        NoErrors();
    }

    [Fact]
    public void Job14_StoryCardsPageInOrderAndPauseTheGame()
    {
        // Holding asset 0 for five seconds is expected to make its card viewable in the card list.
        Start("assetTime_0", "5");
        GameManager.Instance.ObjMgr.ShowCardMessage(CardList.REBIRTH);
        Wait(0.1f);
        Assert.True(GameManager.Instance.pause);
        Assert.NotNull(Page("01(Clone)"));
        // Twelve presses page from 01 to 13. Only the last page stays active, and the next button
        // is gone.
        for (int i = 2; i <= 13; i++) Press("nextButton", "OnClickNext");
        Wait(0.1f);
        Assert.NotNull(Page("13(Clone)"));
        Assert.Null(Page("12(Clone)"));
        Assert.Null(Find("nextButton"));
        Press("endButton", "OnClickEnd");
        Wait(0.1f);
        Assert.Null(Find("CardMessage(Clone)"));
        Assert.False(GameManager.Instance.pause);
        Press("BottomMenu", "OnClickCard");
        Wait(0.1f);
        // In the card list the rebirth card is still hidden, the boss card refuses a press, and
        // the asset card opens at page 1.
        Assert.True(Find("RebirthCard").GetComponent<Card>().hide.activeSelf);
        Assert.False(Host.Press("BossCard0", "OnClickCard"));
        Press("AssetCard0", "OnClickCard");
        Assert.NotNull(Page("1(Clone)"));
        NoErrors();
    }

    /// <summary>A page the card viewer shows: an active child of its bg, not a monster of the same name.</summary>
    static GameObject Page(string name)
    {
        Transform bg = Find("CardMessage(Clone)").GetComponent<CardMessage>().bg.transform;
        // Requiring the bg parent and activeInHierarchy makes a page that was turned past give
        // null.
        foreach (GameObject go in Engine.Objects())
            if (go.name == name && go.transform.parent == bg && go.activeInHierarchy) return go;
        return null;
    }

    [Fact]
    public void Job15_CompleteAimPaysManaAndGoesUpALevel()
    {
        Start("stage", "50");
        // The aim window opens through the handler path AimManager.OnButtonClick on the
        // GameManager object.
        Press("GameManager", "AimManager.OnButtonClick");
        Wait(0.1f);
        Assert.Equal("0/40", Text("count"));
        // A complete aim pays one mana and rises a level, while aim 1, not yet complete, stays at
        // 0.
        Press("AimItem0", "OnClickReward");
        Assert.Equal(6u, Stat.cash);
        Assert.Equal(1u, Stat.aimLv[0]);
        Press("AimItem1", "OnClickReward");
        Assert.Equal(0u, Stat.aimLv[1]);
        Wait(0.1f);
        Assert.Equal("1/40", Text("count"));
        // With aim 7's level and rebirth upgrade 2 set directly, the item reads Lv 100, and
        // claiming it turns the label to Lv MAX.
        Stat.aimLv[7] = 2;
        Stat.rebirthLv[2] = 100;
        Wait(0.1f);
        AimItem rSkill = Find("AimItem7").GetComponent<AimItem>();
        Assert.Equal("Lv 100", rSkill.description.text);
        Press("AimItem7", "OnClickReward");
        Wait(0.1f);
        Assert.Equal("Lv MAX", rSkill.description.text);
        NoErrors();
    }

    [Fact]
    public void Job16_OptionsAreSavedAndLinksPayTheirRewardsOnce()
    {
        Start("gold", "100");
        Press("BottomMenu", "OnClickSound");
        Press("Sounds(Clone)", "OnClickLaugh3");
        Press("Sounds(Clone)", "OnClickSoundOff");
        Press("Sounds(Clone)", "OnClickMusicOff");
        Assert.Equal(0f, GameManager.Instance.soundMgr.soundAudio.volume);
        Assert.Equal(0f, GameManager.Instance.soundMgr.musicAudio.volume);
        Press("BottomMenu", "OnClickSetting");
        Wait(0.1f);
        Assert.Equal("(v1.0.0)", Text("version"));
        Press("Option(Clone)", "OnClickContact");
        // The contact mail link carries the same 1.0.0 version the option window shows.
        Assert.Contains(log, l => l.StartsWith("OpenURL: mailto:") && l.Contains("1.0.0"));
        Press("Item", "OnClickRate");
        Press("Item", "OnClickRate");
        Press("Item", "OnClickFacebook");
        Press("Item", "OnClickFacebook");
        Press("Item", "OnClickHypo");
        // Rate, Facebook and Hypo each pay once however often pressed: the five presses add 200
        // gold and 10 mana in all.
        Assert.Equal(300f, Stat.gold);
        Assert.Equal(15u, Stat.cash);
        Assert.Contains(log, l => l == "OpenURL: " + Config.RATE_URL);
        Restart();
        // Laugh 3 is stored as opt_sound_1 = 2, and the muted music survives the restart.
        Assert.Equal(2u, Stat.opt_sound_1);
        Assert.Equal(0f, GameManager.Instance.soundMgr.musicAudio.volume);
        Press("MainPlay", "Clicked");
        // With sound effects muted, the tap clip is still the last one handed to tapSoundAudio.
        Assert.Equal(GameManager.Instance.soundMgr.sound[SoundInfo.TAP], GameManager.Instance.soundMgr.tapSoundAudio.lastPlayed);
        NoErrors();
    }

    [Fact]
    public void Job17_MarketGivesManaOnlyWhenPaid()
    {
        Start();
        Press("MainMenu", "OpenMenu", "Market");
        Press("MarketBuyItem0", "OnClickItem");
        Assert.True(Find("Market").GetComponent<Market>().buyMsg.activeSelf);
        Press("Market", "OnClickBuyOK");
        // Without payment the confirm message shows but mana stays at 5. With PaidForTest set, the
        // same purchase adds 50.
        Assert.Equal(5u, Stat.cash);
        UM_InAppPurchaseManager.PaidForTest = true;
        Press("MarketBuyItem0", "OnClickItem");
        Press("Market", "OnClickBuyOK");
        Assert.Equal(55u, Stat.cash);
        NoErrors();
    }

    [Fact]
    public void Job18_CloudSaveWritesTheSaveAndLoadRestoresIt()
    {
        Start("gold", "1234", "stage", "7");
        Press("BottomMenu", "OnClickSave");
        Wait(0.2f);
        Assert.Equal("NO DATA", Text("lastSaveTxt"));
        Press("CloudSave(Clone)", "OnClickSave");
        Press("savingBtn", "OnClickConfirmSave");
        Wait(0.2f);
        // Before the first cloud save the window reads NO DATA. After it, the time starts with a
        // four-digit year.
        Assert.Matches("^[0-9]{4}/", Text("lastSaveTxt"));
        Press("CloudSave(Clone)", "OnClickClose");
        // The local save is overwritten with other values, so loading must take gold and stage
        // from the cloud copy and StageMgr must follow.
        Stat.gold = 5;
        Stat.stage = 3;
        Stat.Save();
        Wait(0.1f);
        Press("BottomMenu", "OnClickSave");
        Wait(0.2f);
        Press("loadButtonFromCloud", "OnClickLoad");
        Press("loadingBtn", "OnClickConfirmLoad");
        Wait(0.2f);
        Assert.Equal(1234f, Stat.gold);
        Assert.Equal(7u, Stat.stage);
        Assert.Equal(7u, GameManager.Instance.StageMgr.stage);
        NoErrors();
    }

    [Fact]
    public void Job19_RankingLogsInThenSubmitsAndAchievementsUnlockByThreshold()
    {
        Start("stage", "300", "cash", "20");
        Press("BottomMenu", "OnClickSetting");
        Press("Option(Clone)", "OnClickRanking");
        Wait(0.2f);
        // Ranking submits the stage to leaderboard1 and the mana to leaderboard3. Achievements
        // logs the three unlocked at these values.
        Assert.Contains(log, l => l.StartsWith("Leaderboards: ") && l.Contains("new leaderboard1=300") && l.Contains("new leaderboard3=20"));
        Press("Option(Clone)", "OnClickAchievement");
        Assert.Contains(log, l => l == "Achievements: new achievment1, new achievment2, new achievment21");
        NoErrors();
    }

    [Fact]
    public void Job20_ProgressIsAutoSavedAndReadAtTheNextStart()
    {
        Start();
        Stat.gold = 777;
        Stat.heroLv = 9;
        Wait(61);
        float playTime = ObscuredPrefs.GetFloat("playTime", 0);
        // After 61 seconds of play the automatic save has run. Engine.Reset drops the game without
        // the save that quitting makes, so the values must come from that automatic save.
        Engine.Reset();
        Host.Start();
        Assert.Equal(777f, Stat.gold);
        Assert.Equal(9u, Stat.heroLv);
        Wait(0.1f);
        Assert.True(ObscuredPrefs.GetFloat("playTime", 0) > playTime);
        NoErrors();
    }

    [Fact]
    public void Job21_BackKeyClosesWindowThenMenuThenAsksToQuit()
    {
        Start();
        Press("BottomMenu", "OnClickSetting");
        Press("MainMenu", "OpenMenu", "HeroMenu");
        // Escape closes the topmost item first: the option window, then the hero menu back to
        // MainMenu, and then it asks to quit.
        Engine.HoldKey(KeyCode.Escape);
        Wait(0.1f);
        Assert.Null(Find("Option(Clone)"));
        Assert.NotNull(Find("HeroMenu"));
        Engine.HoldKey(KeyCode.Escape);
        Wait(0.1f);
        Assert.Null(Find("HeroMenu"));
        Assert.NotNull(Find("MainMenu"));
        Engine.HoldKey(KeyCode.Escape);
        Wait(0.1f);
        Stat.gold = 42;
        Press("ConfirmQuit(Clone)", "OnClickQuit");
        // Quitting from the confirm popup saves progress, so the gold set just before is read back
        // at the next start.
        Assert.True(Engine.QuitRequested);
        Engine.Reset();
        Host.Start();
        Assert.Equal(42f, Stat.gold);
        NoErrors();
    }
}
