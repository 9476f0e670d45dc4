/*
 * Drives the cloud save window. On open it makes sure the game service is connected, then fetches
 * the snapshot named SAVE_NAME to show when it was last modified and to unlock the load button. A
 * confirmed save captures a screenshot at the end of the frame and uploads it with the string from
 * the sibling SaveToCloud component. A confirmed load fetches the same snapshot again and passes
 * its string to SaveToCloud.Load. Each request attaches a one-shot handler to a static event of
 * the plugin manager, buttons are disabled while a request is pending, and the iOS methods follow
 * the same pattern through ISN_GameSaves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class CloudSave : MonoBehaviour {
	/// <summary>
	/// The initial metadata read, the load and the Android save all use this one name, so they all
	/// work on a single cloud slot.
	/// </summary>
	private const string SAVE_NAME = "saveData";
	public GameObject confirmWin_save;
	public GameObject confirmWin_load;
	public UnityEngine.UI.Button loadButtonFromCloud;
	public UnityEngine.UI.Button loadingBtn;
	public UnityEngine.UI.Button savingBtn;
	public UnityEngine.UI.Text lastSaveTxt;
	public UnityEngine.UI.Text descTxt;
	/// <summary>
	/// Holds the button labels as they were before being swapped for "Loading..." or "Saving...",
	/// so the handlers can put them back.
	/// </summary>
	private string loadingBtnMsg;
	private string savingBtnMsg;
	/// <summary>
	/// Starts as "loading..." and becomes either a formatted timestamp or "NO DATA".
	/// </summary>
	private string cloudSaveTime;
    private string loadedDataAll;
    /// <summary>
    /// Start greys the load button image and keeps the original tint here; the handlers restore it
    /// once a save with data is known to exist.
    /// </summary>
    private Color btnColor;
	/// <summary>
	/// Used only by the iOS path; Load_iOS needs it set by InitLoad_iOS or HandleActionGameSaved
	/// first.
	/// </summary>
	private GK_SavedGame save;

	void Start () {
		cloudSaveTime 				= "loading...";
		// Stays unusable until OnInit_android or ActionGameSaveResult confirms that a snapshot
		// with data exists.
		loadButtonFromCloud.enabled = false;
		btnColor = loadButtonFromCloud.GetComponentInChildren<UnityEngine.UI.Image>().color;
		loadButtonFromCloud.GetComponentInChildren<UnityEngine.UI.Image>().color = Color.gray;
		loadingBtnMsg = 			loadingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text;
		// Init must run only after the player is connected; otherwise it is handed to Login and
		// GPManager calls it once the player connects.
		if(GameManager.Instance.gpMgr.isConnected){
			Init();
        }else{
            GameManager.Instance.gpMgr.Login(Init);
        }
	}

	void Init(){
                // Each handler subscribes right before its request and unsubscribes in the
                // callback or when the window closes, so every request is handled at most once and
                // handlers do not pile up on a static event.
                GooglePlaySavedGamesManager.ActionGameSaveLoaded += OnInit_android;
                SA_Singleton<GooglePlaySavedGamesManager>.Instance.LoadSpanshotByName(SAVE_NAME);
	}
	private void UpdateScreen(){
		if(cloudSaveTime != string.Empty){
			lastSaveTxt.text = cloudSaveTime;
		}else{
			lastSaveTxt.text = string.Empty;
		}
	}

	public void OnClickClose(){
		CloseWin();
	}

	public void OnClickConfirmCancel(){
		confirmWin_save.SetActive(false);
		confirmWin_load.SetActive(false);
	}

	public void OnClickConfirmSave(){
		Debug.Log("Start Saving...");
		// Stays disabled until ActionGameSaveResult runs, so a second tap cannot start an
		// overlapping save.
		savingBtn.enabled					= false;
		// Read here rather than in Start; ActionGameSaveResult writes it back when the save
		// finishes.
		savingBtnMsg						= savingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text;
		savingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = "Saving...";

		Save_android();

    }

	public void OnClickConfirmLoad(){
		Debug.Log("Start Loading...");
		Load_android();
		loadingBtn.enabled = false;
		loadingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = "Loading...";
	}

	public void OnClickSave(){
		confirmWin_save.SetActive(true);
	}

	public void OnClickLoad(){
		confirmWin_load.SetActive(true);
	}

	private void CloseWin(){

		// Destroying the object triggers OnDestroy, which detaches the Android handlers that may
		// still be waiting.
		Destroy(this.gameObject);
	}

	void OnDestroy(){
		// Removing a handler that is not subscribed does nothing, so all three are removed
		// whichever requests are still pending.
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnInit_android;
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= LoadFromCloud_cb;
		GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
	}
	
	
	/*********************
	 *                   *
	 * iOS               *
	 *                   *
	 *********************/

	private void OnInit_iOS (ISN_Result result) {
		// Detached first so that a repeated initialisation event cannot start a second fetch.
		iCloudManager.OnCloudInitAction -= OnInit_iOS;
		
		if(result.IsSucceeded) {
			Debug.Log("iCloud Initialisation Success!");
			Debug.Log("stating FetchSavedGames...");
			ISN_GameSaves.ActionSavesFetched += InitLoad_iOS;
			ISN_GameSaves.Instance.FetchSavedGames();
		} else {
			Debug.Log("iCloud Initialisation Failed!");
		}
	}

	private void InitLoad_iOS(GK_FetchResult res) {
		ISN_GameSaves.ActionSavesFetched -= InitLoad_iOS;
		
		if(res.IsSucceeded) {
			Debug.Log(res.SavedGames.Count + " saves loaded");
			// Only the first fetched save is used; if there are none, save is cleared and the load
			// button stays disabled.
			if(res.SavedGames.Count > 0 ) {
				save = res.SavedGames[0];
				loadButtonFromCloud.enabled = true;
				loadButtonFromCloud.GetComponentInChildren<UnityEngine.UI.Image>().color = btnColor;
				cloudSaveTime = save.ModificationDate.ToString();
				UpdateScreen();
				loadingBtn.enabled 					= true;
				loadingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text 		= loadingBtnMsg;
			} else {
				save = null;
				lastSaveTxt.text = "NO DATA";
			}
		} else {
			Debug.Log("Failed: " + res.Error.Description);
		}
	}
	
	
	private void Save_iOS() {
		ISN_GameSaves.ActionGameSaved += HandleActionGameSaved;

		string data = this.gameObject.GetComponent<SaveToCloud>().GetSaveData();
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);  


		// Saves under the fixed name "savedgame1", which is separate from SAVE_NAME.
		ISN_GameSaves.Instance.SaveGame(bytes, "savedgame1");
	}
	
	void HandleActionGameSaved (GK_SaveResult res) {
		ISN_GameSaves.ActionGameSaved -= HandleActionGameSaved;
		
		if(res.IsSucceeded) {
			Debug.Log("Saved");
			save = res.SavedGame;
			cloudSaveTime = save.ModificationDate.ToString();
			UpdateScreen();
		} else {
			Debug.Log("Failed: " + res.Error.Description);
		}
		// Runs on success and failure alike, closing both confirmation windows and restoring the
		// save button.
		OnClickConfirmCancel();
		savingBtn.enabled					= true;
		savingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = savingBtnMsg;
	}
	
	private void Load_iOS() {
		// Precondition: save must be non-null, which holds only after a fetch that found at least
		// one entry or after a successful save.
		save.ActionDataLoaded += HandleActionDataLoaded;
		save.LoadData();
	}
	
	void HandleActionDataLoaded (GK_SaveDataLoaded res) {
		save.ActionDataLoaded -= HandleActionDataLoaded;
		
		if(res.IsSucceeded) {
            // Save_iOS wrote the bytes as UTF-8, so they are decoded the same way here.
            string dataStr = System.Text.Encoding.UTF8.GetString(res.SavedGame.Data);
			
			Debug.Log("Data loaded. data = " + dataStr);

			this.gameObject.GetComponent<SaveToCloud>().Load( dataStr);

		} else {
			Debug.Log("Failed: " + res.Error.Description);
		}
	}
	
	
	
	/*********************
	 *                   *
	 * Android           *
	 *                   *
	 *********************/

	private void OnInit_android(GP_SpanshotLoadResult result) {
                GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnInit_android;
		if(result.IsSucceeded) {
			GP_SnapshotMeta meta = result.Snapshot.meta;
			
			Debug.Log("Meta.Title: " + meta.Title);
			Debug.Log("Meta.Description: " + meta.Description); 
			Debug.Log("Meta.CoverImageUrl): " + meta.CoverImageUrl);
			Debug.Log("Meta.LastModifiedTimestamp: " + meta.LastModifiedTimestamp);
			Debug.Log("byte: " + result.Snapshot.stringData);
            loadedDataAll           = result.Snapshot.stringData;
            // An empty string counts as no save, so the load button keeps the grey, disabled state
            // it got in Start.
            if (loadedDataAll == string.Empty){
                cloudSaveTime = "NO DATA";
                UpdateScreen();
                return;
            }
            loadButtonFromCloud.enabled = true;
          loadButtonFromCloud.GetComponentInChildren<UnityEngine.UI.Image>().color = btnColor;
            // Converts the modification time with GetTimeStr; see that method for how the value is
            // shifted.
            cloudSaveTime = GetTimeStr(meta.LastModifiedTimestamp);
            UpdateScreen();
            loadingBtn.enabled = true;
			

		}else{
			Debug.Log("Games Load Failed");
			// On failure the load button stays disabled, and the loading button shows the error
			// text instead.
			loadingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = "Game Load Failed";
		}
	}

	/**** load*****/
	private void Load_android() {
                // Reads the same snapshot a second time, but routes the result to LoadFromCloud_cb
                // instead of OnInit_android.
                GooglePlaySavedGamesManager.ActionGameSaveLoaded += LoadFromCloud_cb;
                SA_Singleton<GooglePlaySavedGamesManager>.Instance.LoadSpanshotByName(SAVE_NAME);
	}


    void LoadFromCloud_cb(GP_SpanshotLoadResult result) {
        GooglePlaySavedGamesManager.ActionGameSaveLoaded -= LoadFromCloud_cb;
        if (result.IsSucceeded) {
            GP_SnapshotMeta meta = result.Snapshot.meta;

            Debug.Log("Meta.Title: " + meta.Title);
            Debug.Log("Meta.Description: " + meta.Description);
            Debug.Log("Meta.CoverImageUrl): " + meta.CoverImageUrl);
            Debug.Log("Meta.LastModifiedTimestamp: " + meta.LastModifiedTimestamp);
            Debug.Log("byte: " + result.Snapshot.stringData);

            loadedDataAll = result.Snapshot.stringData;

			// SaveToCloud.Load receives the raw string that GetSaveData produced at save time.
			this.gameObject.GetComponent<SaveToCloud>().Load( loadedDataAll);
        } else {
            Debug.Log("Games Load Failed");
            // On failure the button and its original label are restored so the player can try
            // again.
            loadingBtn.enabled = true;
            loadingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = loadingBtnMsg;
        }
    }



    /**** save *****/


    void Save_android() { 
        // Runs as a coroutine because the screenshot has to wait for the end of the frame.
        StartCoroutine(MakeScreenshotAndSaveGameData()); 
     } 
     
     IEnumerator MakeScreenshotAndSaveGameData() { 
        // ReadPixels copies from the screen buffer, which is complete only once the frame has
        // rendered; reading earlier can capture a partial frame.
        yield return new WaitForEndOfFrame(); 
 
        int width = Screen.width; 
        int height = Screen.height; 
        // The texture matches the screen size, in RGB24 with no mipmaps; for example, a 1080x1920
        // screen gives a 1080x1920 texture.
        Texture2D Screenshot = new Texture2D(width, height, TextureFormat.RGB24, false); 
        Screenshot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        Screenshot.Apply(); 
 
        // The snapshot description is the local time as month/day/year followed by an unpadded
        // 24-hour hour.
        string description = DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");

    string data = this.gameObject.GetComponent<SaveToCloud>().GetSaveData();
        // Attached before the request so that the result always has a handler when it arrives.
        GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
        // Overwrites the single SAVE_NAME slot, using the screenshot as the cover image and the
        // save string as the data.
        SA_Singleton<GooglePlaySavedGamesManager>.Instance.CreateNewSnapshot(SAVE_NAME, description, Screenshot, data, 1);

        Destroy (Screenshot); 
     } 
     
     void ActionGameSaveResult(GP_SpanshotLoadResult result) { 
        GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
        Debug.Log("ActionGameSaveResult: " + result.Message); 
         
        if(result.IsSucceeded) {  
            Debug.Log("Games Saved: " + result.Snapshot.meta.Title); 
            // On success the new timestamp is shown and the load button is unlocked, because a
            // snapshot with data now exists.
            cloudSaveTime = GetTimeStr(result.Snapshot.meta.LastModifiedTimestamp);
            loadButtonFromCloud.enabled = true;
            loadButtonFromCloud.GetComponentInChildren<UnityEngine.UI.Image>().color = btnColor;
            loadingBtn.enabled = true;
		} else { 
            Debug.Log("Games Save Failed"); 
         } 
	// These steps run on success and failure alike; after a failure cloudSaveTime is unchanged, so
	// the previous time stays on screen.
	OnClickConfirmCancel();
	savingBtn.enabled					= true;
	savingBtn.GetComponentInChildren<UnityEngine.UI.Text>().text = savingBtnMsg;
	UpdateScreen();
     } 

	/// <summary>
	/// Treats the value as milliseconds since the 1970 epoch and adds a fixed 9 hours; for example,
	/// 3,600,000 ms is one hour past the base, so the result shows 10:00:00 on the base day.
	/// </summary>
	private string GetTimeStr(double milliseconds){
		System.DateTime dt = new System.DateTime(1970, 1, 1,0 ,0 ,0 ,0);
		dt = dt.AddMilliseconds(milliseconds);
		dt = dt.AddHours(9);
		
		return dt.ToString("yyyy/MM/dd HH:mm:ss");
	}
}//public class CloudSave : MonoBehaviour 
