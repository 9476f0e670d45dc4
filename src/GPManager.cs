/*
 * Wraps the cross-platform game service manager. It reports whether the player is connected, shows
 * loginMsg while a connection attempt runs, and runs one stored callback once the player connects.
 * Login(delg) puts the callback in the static OnLogined event, and OnPlayerConnected invokes it
 * and then clears it, so each callback fires at most once.
 */
using UnityEngine;

public class GPManager : MonoBehaviour {
    public GameObject loginMsg;
    public static event System.Action OnLogined = delegate {};
    void Start () {
        UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
    }

    void OnDestroy () {
        UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
    }

    void OnPlayerConnected () {
        Debug.Log ("Player Connected!");
        loginMsg.SetActive(false);
        if(OnLogined != null){
            OnLogined();
            // Cleared after firing so that a later reconnect does not run the last callback again.
            OnLogined = null;
        }
    }

    void OnPlayerDisconnected () {
        Debug.Log ("Player Disconnected!");
    }

    public bool isConnected{
        get{
            if(UM_GameServiceManager.instance.ConnectionSate == UM_ConnectionState.CONNECTED){
                return true;
            }else{
                return false;
            }
        }
    }

    public void Login(){
        UM_GameServiceManager.instance.Connect ();
        loginMsg.SetActive(true);
    }
    public void Login(System.Action delg){
        // Assigning replaces any callback already waiting, so only the most recent caller is
        // notified after connecting.
        OnLogined = delg;
        Login();
    }
    public void ShowLeaderBoard () {
        UM_GameServiceManager.Instance.ShowLeaderBoardsUI ();
    }

    public void ShowAchievement () {
        UM_GameServiceManager.Instance.ShowAchievementsUI ();
    }
}
