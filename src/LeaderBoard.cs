/*
 * Submits four stats to leaderboards and then opens the leaderboard UI, logging the player in
 * first when needed. Stage, score level, cash and rbTotal go to four fixed board ids. Submission
 * is skipped in debug mode or when the score level exceeds 30, though the result handler is still
 * attached.
 */
using UnityEngine;
public class LeaderBoard : MonoBehaviour {
    private string leaderboard1 = "new leaderboard1";
    private string leaderboard2 = "new leaderboard2";
    private string leaderboard3 = "new leaderboard3";
    private string leaderboard4 = "new leaderboard4";
    public void OnButtonClick () {
        Debug.Log ("Click ShowLeaderBoards");
        if(GameManager.Instance.gpMgr.isConnected){
            ShowLeaderBoard();
        }else{
            // The UI opens only after GPManager reports a connection, by way of the stored
            // callback.
            GameManager.Instance.gpMgr.Login(ShowLeaderBoard);
        }
        }
        private void ShowLeaderBoard () {
        SendBoardScore();
        GameManager.Instance.gpMgr.ShowLeaderBoard ();
    }

    void HandleActionScoreSubmitted (UM_LeaderboardResult res) {
        if (res.IsSucceeded) {
            UM_Score score = res.Leaderboard.GetCurrentPlayerScore (UM_TimeSpan.ALL_TIME, UM_CollectionType.GLOBAL);
            Debug.Log ("Score submitted, new player high score: " + score.LongScore);
        } else {
            Debug.Log ("Score submission failed: " + res.Error.Code + " / " + res.Error.Description);
        }
    }

    public void SendBoardScore () {
        // Removed before it is added, so each submission is logged once however often this runs.
        UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
        UM_GameServiceManager.ActionScoreSubmitted += HandleActionScoreSubmitted;
        // This return happens after the handler is attached, so a skipped submission leaves the
        // handler subscribed until OnDestroy.
        if(GameManager.Instance.DebugMode.IS_DEBUG_MODE){
            return;
        }
        if(IsHackUser()){
            return;
        }
        SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore (leaderboard1, GameManager.Instance.StatMgr.stage);
        SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore (leaderboard2, GetScoreLevel());
        SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore (leaderboard3, GameManager.Instance.StatMgr.cash);
        SA_Singleton<UM_GameServiceManager>.Instance.SubmitScore (leaderboard4, GameManager.Instance.StatMgr.rbTotal);
    }

    void OnDestroy () {
        UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
    }

    private bool IsHackUser () {
        // A level above 30 means gold of at least 1e30.
        if(GetScoreLevel() > 30){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts the decimal digits in the integer part of gold by dividing by 10 until the floor
    /// reaches 0; for example, 12345 gives 5, and any value below 10, including 0, gives 1.
    /// </summary>
    private int GetScoreLevel () {
        float n = GameManager.Instance.StatMgr.gold;
        int cnt = 1;
        while(true ){
        n /= 10;
        if(Mathf.Floor(n) == 0){
            break;
        }
        cnt++;
        }
        return cnt;
    }

}
