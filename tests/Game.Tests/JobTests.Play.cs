/*
 * Plays the core-loop jobs one per test: the first start and intro, taps, kills and rewards,
 * workers, hero and worker levels, tickle actions, skills, buffs and ads. Each expected value is
 * computed from Stat.bm before the press that changes it, because costs and rewards depend on the
 * current level and stage. Mana counts assume a new save's 5 mana, so 4 means one spend and 6 or 7
 * mean rewards of one each. Presses drive the button handlers by object and method name, Wait runs
 * the engine clock, and NoErrors closes each test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of JOBS.md, through the scene and the handlers its buttons call.</summary>
public partial class JobTests : GameTest
{
    [Fact]
    public void Job01_StartShowsStageOneAndTheIntroOnce()
    {
        // Host.Start without Start writes no save file, so this is a first launch and the intro
        // card appears. Start would have marked the intro as already seen.
        Host.Start();
        Assert.Equal(1u, Stat.stage);
        Assert.True(Monster.hp > 0 && Monster.hp == Monster.hp_max);
        Assert.Equal(Stat.bm.GetMonsterHp(), Monster.hp_max);
        Assert.NotNull(Find("CardMessage(Clone)"));
        Wait(0.5f);
        Assert.Equal("1F", Text("stageTxt"));
        Assert.Equal(CurrencyConverter.GetStr(Stat.gpc), Text("gpcTxt"));
        Assert.Equal("0", Text("goldTxt"));
        Press("skipButton", "OnClickSkip");
        // Skipping the intro and then quitting saves it as seen, so no card shows after the
        // restart.
        Restart();
        Assert.Null(Find("CardMessage(Clone)"));
        NoErrors();
    }

    [Fact]
    public void Job02_TapLowersHitPointsShowsDamageAndPlaysTapSound()
    {
        Start();
        float gpc = Stat.gpc;
        Press("MainPlay", "Clicked");
        float hit = Monster.hp_max - Monster.hp;
        // A tap removes either one or two times gpc, and both are accepted.
        Assert.True(Math.Abs(hit - gpc) < 0.01f || Math.Abs(hit - 2 * gpc) < 0.01f);
        // The damage label casts the hit to uint: a hit of 12.7 reads "-12".
        Assert.Equal("-" + (uint)hit, Find("HitDamage(Clone)").GetComponent<Text>().text);
        Assert.Equal(GameManager.Instance.soundMgr.sound[SoundInfo.TAP], GameManager.Instance.soundMgr.tapSoundAudio.lastPlayed);
        Wait(1);
        Assert.Null(Find("HitDamage(Clone)"));
        NoErrors();
    }

    [Fact]
    public void Job03_KillPaysTheRewardWithRebirthBonusAndGoesOn()
    {
        Start("heroLv", "1000", "rebirthLv_2", "1");
        // Computed before the kill, while stage 1's reward still applies. GetRbValue(2) is a
        // percent, so a value of 10 gives 1.1 times the reward.
        float reward = Stat.bm.GetMonsterReward() * (1 + Stat.bm.GetRbValue(2) / 100);
        Press("MainPlay", "Clicked");
        Assert.Equal(0f, Monster.hp);
        // Hero level 1000 kills in one tap. Eight seconds cover the death and the move to stage 2,
        // whose monster starts at full hit points.
        Wait(8);
        Assert.Equal(2u, Stat.stage);
        Assert.Equal(reward, Stat.gold, 2);
        Assert.Equal(Stat.bm.GetMonsterHp(), Monster.hp);
        NoErrors();
    }

    [Fact]
    public void Job04_HiredWorkersHitEveryFifthOfASecondUnlessPaused()
    {
        Start("stage", "5", "albaLv_0", "1");
        float gps = Stat.gps;
        Assert.True(gps > 0);
        float before = Monster.hp;
        Wait(1);
        // One second of damage divided by gps should be 1, meaning the workers deal gps per
        // second.
        float perSecond = (before - Monster.hp) / gps;
        Assert.InRange(perSecond, 0.99f, 1.01f);
        GameManager.Instance.pause = true;
        before = Monster.hp;
        Wait(1);
        Assert.Equal(before, Monster.hp);
        NoErrors();
    }

    [Fact]
    public void Job05_HeroLevelUpPaysTheCostAndTheBulkWindowClosesItself()
    {
        Start("gold", "100000");
        Press("MainMenu", "OpenMenu", "HeroMenu");
        // The single-level cost is read at level 1, before the upgrade changes it.
        float cost = Stat.bm.GetHeroUpgradeCost(1), gpc = Stat.gpc;
        Press("HeroUpgrade", "OnClickUpgrade");
        Assert.Equal(2u, Stat.heroLv);
        Assert.Equal(100000 - cost, Stat.gold, 2);
        Assert.True(Stat.gpc > gpc);
        // A long press opens the bulk window. cost10 is the price of ten more levels starting from
        // level 2.
        Press("HeroUpgrade", "OnLongPressed");
        float cost10 = Stat.bm.GetHeroUpgradeCost(10);
        Press("lvUp10", "OnClickLvUp10");
        Assert.Equal(12u, Stat.heroLv);
        Assert.Equal(100000 - cost - cost10, Stat.gold, 1);
        Wait(3);
        // The bulk window closes itself within three seconds, and with no gold an upgrade press
        // changes nothing.
        Assert.False(Find("HeroLvUpAll").GetComponent<LvUpAll>().IsOpened);
        Stat.gold = 0;
        Press("HeroUpgrade", "OnClickUpgrade");
        Assert.Equal(12u, Stat.heroLv);
        NoErrors();
    }

    [Fact]
    public void Job06_HireAndLevelWorkersInOrder()
    {
        Start("gold", "1000000");
        Wait(0.5f);
        Assert.True(Find("Nmark_alba").GetComponent<Nmark>().icon.activeSelf);
        Press("MainMenu", "OpenMenu", "AlbaMenu");
        Press("AlbaUpgrade0", "OnClickHire");
        Assert.Equal(1u, Stat.albaLv[0]);
        Assert.Equal(1000000 - Stat.bm.GetAlbaHireCost(0), Stat.gold, 1);
        Assert.True(Find("Alba0").activeSelf);
        // With only worker 0 hired, gps equals that worker's output.
        Assert.Equal(Stat.bm.GetAlbaGPS(0), Stat.gps);
        Assert.True(Find("AlbaUpgrade1").GetComponent<AlbaUpgrade>().locked.activeSelf);
        // Worker 1 is locked, so its handler refuses the press. Host.Press is checked for false
        // directly because the Press helper would fail the test.
        Assert.False(Host.Press("AlbaUpgrade1", "OnClickHire"));
        Press("AlbaUpgrade0", "OnLongPressed");
        // While the bulk window is open, a single upgrade press does nothing.
        Press("AlbaUpgrade0", "OnClickUpgrade");
        Assert.Equal(1u, Stat.albaLv[0]);
        Press("lvUp10", "OnClickLvUp10");
        Assert.Equal(11u, Stat.albaLv[0]);
        Wait(3);
        Press("AlbaUpgrade0", "OnClickUpgrade");
        Assert.Equal(12u, Stat.albaLv[0]);
        // Once worker 0 reaches level 12, worker 1 is expected to be unlocked.
        Assert.False(Find("AlbaUpgrade1").GetComponent<AlbaUpgrade>().locked.activeSelf);
        NoErrors();
    }

    [Fact]
    public void Job07_TickleActionIsBoughtOnceAndRaisesTheTap()
    {
        Start("gold", "100000");
        float gpc = Stat.gpc;
        Press("MainMenu", "OpenMenu", "HeroMenu");
        Press("BuyTickleAction0", "OnClickBuy");
        Press("BuyTickleAction0", "OnClickBuy");
        Assert.True(Stat.tickleAction[0]);
        // The second buy must not charge again: gold drops by one cost only.
        Assert.Equal(100000 - BM_Info.TICKLE_ACTION_COST[0], Stat.gold);
        // The buff is a percent added to gpc, so a buff of 50 would raise gpc 1.5 times.
        Assert.Equal(gpc * (1 + BM_Info.TICKLE_ACTION_BUFF[0] / 100f), Stat.gpc, 3);
        Wait(0.1f);
        Assert.Equal("OK", Find("BuyTickleAction0").GetComponent<BuyTickleAction>().buttonDesc.text);
        NoErrors();
    }

    [Fact]
    public void Job08_SkillUpgradesPayGoldOrManaUpToTheCap()
    {
        // Level 50 for skill 4 is what the test expects to be its cap.
        Start("gold", "1000000", "skillLv_4", "50");
        Press("MainMenu", "OpenMenu", "SkillMenu");
        float cost = Stat.bm.GetSkillUpgradeCost(0);
        Press("SkillUpgrade0", "OnClickUpgrade");
        Assert.Equal(2u, Stat.skillLv[0]);
        Assert.Equal(1000000 - cost, Stat.gold, 1);
        Press("SkillUpgradeByMana1", "OnClickUpgrade");
        Assert.Equal(2u, Stat.skillLv[1]);
        // The mana upgrade of skill 1 costs one of the 5 mana.
        Assert.Equal(4u, Stat.cash);
        Press("SkillUpgradeByMana4", "OnClickUpgrade");
        Assert.Equal(50u, Stat.skillLv[4]);
        Wait(0.3f);
        // At the cap the level stays at 50, and after a refresh the label reads MAX.
        Assert.Equal("MAX", Find("SkillUpgradeByMana4").GetComponent<UpgradeBtn>().buttonDesc.text);
        NoErrors();
    }

    [Fact]
    public void Job09_SkillPlaysThenCoolsDownUntilResetOrTimeOut()
    {
        Start();
        SkillController pig = GameManager.Instance.hero.SkillMgr.Skill_pig;
        Press("FavoriteMenuButton0", "OnClickButton");
        Assert.Equal(SkillManager.STATE.PLAYING, pig.GetState());
        Press("MainPlay", "Clicked");
        Assert.NotNull(Find("MoneyEffect(Clone)"));
        Wait(pig.duration + 1);
        Assert.Equal(SkillManager.STATE.COOLTIME, pig.GetState());
        // The cooldown reads minutes:seconds, with 09 minutes left just after the skill ends.
        // Resetting it costs one mana.
        Assert.Matches("^09:[0-9]{2}$", Find("FavoriteMenuButton0").GetComponent<FavoriteMenuButton>().coolTimeTxt.text);
        Press("FavoriteMenuButton0", "OnClickCooltimeReset");
        Assert.Equal(4u, Stat.cash);
        GameObject skillBar = Find("SkillBar");
        // The bar is switched off and on before the state is read. It must then report RESETIING
        // and be READY two seconds later.
        skillBar.SetActive(false);
        skillBar.SetActive(true);
        Assert.Equal(SkillManager.STATE.RESETIING, pig.GetState());
        Wait(2);
        Assert.Equal(SkillManager.STATE.READY, pig.GetState());
        SkillController hand = GameManager.Instance.hero.SkillMgr.Skill_hand;
        Press("FavoriteMenuButton1", "OnClickButton");
        float before = Monster.hp;
        Wait(1);
        Assert.True(Monster.hp < before);
        // The hand skill damages without taps, and its cooldown must be over within 600 seconds of
        // the skill ending.
        Wait(hand.duration + 600);
        Assert.Equal(SkillManager.STATE.READY, hand.GetState());
        NoErrors();
    }

    [Fact]
    public void Job10_BuffsCostManaAndAdsGiveManaWithACooldown()
    {
        Start();
        float gpc = Stat.gpc;
        Press("Item", "OnClickGPCBuff");
        Assert.Equal(4u, Stat.cash);
        // The buff costs one mana, multiplies gpc by 5 and wears off within 11 seconds.
        Assert.Equal(gpc * 5, Stat.gpc, 2);
        Wait(11);
        Assert.Equal(gpc, Stat.gpc, 2);
        Press("adTimerBtn1", "ClickShowAd1");
        Assert.Equal(5u, Stat.cash);
        // Each ad gives one mana, and ad 1 then refuses until its cooldown ends.
        Assert.False(Host.Press("adTimerBtn1", "ClickShowAd1"));
        Press("adTimerBtn3", "ClickShowAd3");
        Assert.Equal(6u, Stat.cash);
        Wait(1);
        // The countdown reads 00' ss''. By 31 seconds in all the button shows CH 1 and pays again.
        Assert.Matches("^00' [0-9]{2}''$", Find("adTimerBtn1").GetComponentInChildren<Text>().text);
        Wait(30);
        Assert.Equal("CH 1", Find("adTimerBtn1").GetComponentInChildren<Text>().text);
        Press("adTimerBtn1", "ClickShowAd1");
        Assert.Equal(7u, Stat.cash);
        NoErrors();
    }
}
