// Stand-in for the mobile plugin bundle's game services (UM_GameServiceManager): sign-in,
// leaderboards and achievements. No Play Games server here: Connect signs in on a later frame,
// scores and achievements are kept in memory and the Show*UI calls log what they hold.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum UM_ConnectionState { UNDEFINED, CONNECTING, CONNECTED, DISCONNECTED }

public enum UM_TimeSpan { TODAY, WEEK, ALL_TIME }

public enum UM_CollectionType { GLOBAL, FRIENDS }

public class UM_Error
{
    public int Code;
    public string Description = string.Empty;
}

public class UM_Score
{
    public long LongScore;
}

public class UM_Leaderboard
{
    public long Score;

    /// <summary>
    /// Span and collection are ignored: every query gives the one score this result holds.
    /// </summary>
    public UM_Score GetCurrentPlayerScore(UM_TimeSpan span, UM_CollectionType collection) { return new UM_Score { LongScore = Score }; }
}

public class UM_LeaderboardResult
{
    public bool IsSucceeded = true;
    public UM_Error Error = new UM_Error();
    public UM_Leaderboard Leaderboard;
}

public class UM_GameServiceManager : SA_Singleton<UM_GameServiceManager>
{
    public static event Action OnPlayerConnected = delegate { };
    public static event Action OnPlayerDisconnected = delegate { };
    public static event Action<UM_LeaderboardResult> ActionScoreSubmitted = delegate { };

    UM_ConnectionState state = UM_ConnectionState.DISCONNECTED;
    readonly Dictionary<string, long> scores = new Dictionary<string, long>();
    readonly List<string> achievements = new List<string>();

    public UM_ConnectionState ConnectionSate { get { return state; } }

    public void Connect()
    {
        state = UM_ConnectionState.CONNECTING;
        StartCoroutine(Connecting());
    }

    IEnumerator Connecting()
    {
        yield return null;
        state = UM_ConnectionState.CONNECTED;
        OnPlayerConnected();
    }

    public void SubmitScore(string leaderboardId, long score)
    {
        // The latest score replaces the stored one even when lower, while a real leaderboard keeps
        // the player's best.
        scores[leaderboardId] = score;
        ActionScoreSubmitted(new UM_LeaderboardResult { Leaderboard = new UM_Leaderboard { Score = score } });
    }

    public void UnlockAchievement(string id)
    {
        if (!achievements.Contains(id)) achievements.Add(id);
    }

    public void ShowLeaderBoardsUI()
    {
        List<string> rows = new List<string>();
        foreach (KeyValuePair<string, long> s in scores) rows.Add(s.Key + "=" + s.Value);
        Debug.Log("Leaderboards: " + string.Join(", ", rows));
    }

    public void ShowAchievementsUI() { Debug.Log("Achievements: " + string.Join(", ", achievements)); }
}
