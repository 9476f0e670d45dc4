// Stand-in for the mobile plugin bundle's saved games (GooglePlaySavedGamesManager): a small
// in-memory store of snapshots by name; results arrive on a later frame. The iOS types
// (iCloudManager, ISN_GameSaves, GK_*) are the members the game names, plain: the Android build
// never reaches them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GP_SnapshotMeta
{
    public string Title = string.Empty;
    public string Description = string.Empty;
    public string CoverImageUrl = string.Empty;
    public long LastModifiedTimestamp;
}

public class GP_Snapshot
{
    public GP_SnapshotMeta meta = new GP_SnapshotMeta();
    public string stringData = string.Empty;
}

public class GP_SpanshotLoadResult
{
    public bool IsSucceeded = true;
    public string Message = string.Empty;
    public GP_Snapshot Snapshot;
}

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
    public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded = delegate { };
    public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult = delegate { };

    static readonly Dictionary<string, GP_Snapshot> store = new Dictionary<string, GP_Snapshot>();

    public void LoadSpanshotByName(string name)
    {
        GP_Snapshot snapshot;
        if (!store.TryGetValue(name, out snapshot)) snapshot = new GP_Snapshot { meta = new GP_SnapshotMeta { Title = name } };
        StartCoroutine(Answer(ActionGameSaveLoaded, snapshot, "Snapshot loaded"));
    }

    public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string data, long playedTime)
    {
        long now = (long)(UnbiasedTime.Instance.Now().ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        GP_Snapshot snapshot = new GP_Snapshot { stringData = data, meta = new GP_SnapshotMeta { Title = name, Description = description, LastModifiedTimestamp = now } };
        store[name] = snapshot;
        StartCoroutine(Answer(ActionGameSaveResult, snapshot, "Snapshot saved"));
    }

    IEnumerator Answer(Action<GP_SpanshotLoadResult> action, GP_Snapshot snapshot, string message)
    {
        yield return null;
        action(new GP_SpanshotLoadResult { Snapshot = snapshot, Message = message });
    }
}

public class ISN_Error
{
    public string Description = string.Empty;
}

public class ISN_Result
{
    public bool IsSucceeded;
    public ISN_Error Error = new ISN_Error();
}

public static class iCloudManager
{
    public static event Action<ISN_Result> OnCloudInitAction = delegate { };
}

public class GK_SavedGame
{
    public event Action<GK_SaveDataLoaded> ActionDataLoaded = delegate { };
    public DateTime ModificationDate;
    public byte[] Data = new byte[0];

    public void LoadData() { }
}

public class GK_FetchResult : ISN_Result
{
    public List<GK_SavedGame> SavedGames = new List<GK_SavedGame>();
}

public class GK_SaveResult : ISN_Result
{
    public GK_SavedGame SavedGame;
}

public class GK_SaveDataLoaded : ISN_Result
{
    public GK_SavedGame SavedGame;
}

public class ISN_GameSaves
{
    static readonly ISN_GameSaves instance = new ISN_GameSaves();

    public static event Action<GK_FetchResult> ActionSavesFetched = delegate { };
    public static event Action<GK_SaveResult> ActionGameSaved = delegate { };

    public static ISN_GameSaves Instance { get { return instance; } }

    /// <summary>
    /// Empty here, so ActionSavesFetched never fires; the iOS plugin asks Game Center for the saved
    /// games and reports them through that event.
    /// </summary>
    public void FetchSavedGames() { }

    public void SaveGame(byte[] data, string name) { }
}
