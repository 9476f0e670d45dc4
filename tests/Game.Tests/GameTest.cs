using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a fresh install: its own PlayerPrefs file, the balance tables as shipped, and
/// scene "main" built by the example.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly float[,] data = (float[,])BM_Info.data.Clone();
    static readonly int[] buff = (int[])BM_Info.TICKLE_ACTION_BUFF.Clone();
    static readonly int[] cost = (int[])BM_Info.TICKLE_ACTION_COST.Clone();
    static readonly int bossRewardRate = BM_Info.BOSS_REWARD_RATE;

    protected readonly string prefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
    protected readonly List<string> log = new List<string>();

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefsPath);
        Array.Copy(data, BM_Info.data, data.Length);
        Array.Copy(buff, BM_Info.TICKLE_ACTION_BUFF, buff.Length);
        Array.Copy(cost, BM_Info.TICKLE_ACTION_COST, cost.Length);
        BM_Info.BOSS_REWARD_RATE = bossRewardRate;
        UM_InAppPurchaseManager.PaidForTest = false;
        Engine.LogSink = s => log.Add(s);
        Engine.Reset();
    }

    public void Dispose()
    {
        Engine.Reset();
        File.Delete(prefsPath);
    }

    /// <summary>Starts the game on a save holding these values; the intro has been seen unless said.</summary>
    protected void Start(params string[] saved)
    {
        Dictionary<string, string> prefs = new Dictionary<string, string> { { "isFirstLaunch", "False" } };
        for (int i = 0; i + 1 < saved.Length; i += 2) prefs[saved[i]] = saved[i + 1];
        File.WriteAllText(prefsPath, System.Text.Json.JsonSerializer.Serialize(prefs));
        Engine.Reset();
        Host.Start(debug);
    }

    protected bool debug;

    /// <summary>Quits as the player does (progress saved) and starts again on the same save.</summary>
    protected void Restart()
    {
        Application.Quit();
        Engine.Reset();
        Host.Start(debug);
    }

    protected static StatManager Stat { get { return GameManager.Instance.StatMgr; } }
    protected static MonsterManager Monster { get { return GameManager.Instance.monster; } }

    protected static void Press(string obj, string method, string arg = null) { Assert.True(Host.Press(obj, method, arg), "press " + obj + " " + method); }

    protected static void Wait(float seconds) { Engine.Advance(seconds); }

    protected static GameObject Find(string name) { return Host.Find(name); }

    protected static string Text(string name) { return Find(name).GetComponent<UnityEngine.UI.Text>().text; }

    protected void NoErrors() { Assert.True(Engine.ExceptionCount == 0, string.Join("\n", log)); }
}
