/*
 * Scene-wide singleton entry point. On Awake it registers the first instance and sets a 600x1024
 * fullscreen resolution with screen sleep disabled. It then creates fresh stat and IAP managers
 * and starts the game. Other scripts reach subsystems through its getters: some search this object
 * and its parents, some find tagged scene objects on each call, and two return the objects made in
 * Init. It can also copy a screen region into a texture after a delay.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour
{
    // attributes
    private StatManager _statMgr;
    private IAPManager _iapMgr;

    // components
    public Stage StageMgr;
    public MainMenu mainMenu;

    [HideInInspector]
    public bool pause = false;

    // singletone
    private static GameManager instance;

    private Texture2D snapshot;

    void Awake()
    {
        CreateInstance();
    }

    public static GameManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Init runs even when an instance already exists. A second GameManager therefore builds its
    /// own managers while Instance keeps pointing at the first.
    /// </summary>
    void CreateInstance()
    {
        if (instance == null)
        {
            instance = this;
        }

        Init();
    }

	void Init()
    {
        Debug.Log("initialize GameManager...");

        // screen
        Screen.SetResolution(600, 1024, true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // start manager
        _statMgr = new StatManager();
        _iapMgr = new IAPManager();
        // StartGame is reached through the StatMgr property, so _statMgr has to be assigned on the
        // line before.
        StatMgr.StartGame();
	}

    public IEnumerator TakeSnapshot(int width, int height)
    {
        // Waits 1.1 s, then for the end of that frame: the framebuffer is read only once it is drawn.
        yield return new WaitForSeconds(1.1f);
        yield return new WaitForEndOfFrame();

        // RGB24 with mipmaps; ReadPixels copies width by height pixels from the bottom-left of the
        // current render target.
        var texture = new Texture2D(width, height, TextureFormat.RGB24, true);
        texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        texture.Apply();

        // The old texture is destroyed before the new one is stored, so only one snapshot stays
        // alive.
        if (snapshot != null) Destroy(snapshot);
        snapshot = texture;
    }

    // getter

    public ObjectManager ObjMgr
    {
        // GetComponentInParent checks this object first and then its ancestors, and these getters
        // repeat that search on every access instead of caching.
        get { return this.gameObject.GetComponentInParent<ObjectManager>(); }
    }

    public AdManager AdMgr
    {
        get { return this.gameObject.GetComponentInParent<AdManager>(); }
    }

    public DebugMode DebugMode
    {
        get { return this.gameObject.GetComponentInParent<DebugMode>(); }
    }

    public AssetManager AssetMgr
    {
        get { return this.gameObject.GetComponentInParent<AssetManager>(); }
    }

    public GPManager gpMgr
    {
        get { return this.gameObject.GetComponentInParent<GPManager>(); }
    }

    public LeaderBoard leaderboard
    {
        get { return this.gameObject.GetComponentInParent<LeaderBoard>(); }
    }

    public Achievements achievements
    {
        get { return this.gameObject.GetComponentInParent<Achievements>(); }
    }

    public AimManager aimMgr
    {
        get { return this.gameObject.GetComponentInParent<AimManager>(); }
    }

    public RebirthManager RebirthMgr
    {
        get { return this.gameObject.GetComponentInParent<RebirthManager>(); }
    }

    public ShareManager shareMgr
    {
        get { return this.gameObject.GetComponentInParent<ShareManager>(); }
    }

    public MilestoneManager milestoneMgr
    {
        get { return this.gameObject.GetComponentInParent<MilestoneManager>(); }
    }


    // getter

    public IAPManager IAPMgr
    {
        get { return _iapMgr; }
    }

    public StatManager StatMgr
    {
        get { return _statMgr; }
    }

    /// <summary>
    /// FindWithTag runs on every access. If no active object carries the tag, it returns null and
    /// the .gameObject access throws.
    /// </summary>
    public Hero hero
    {
        get { return GameObject.FindWithTag("Hero").gameObject.GetComponent<Hero>(); }
    }

    public MonsterManager monster
    {
        get { return GameObject.FindWithTag("Monster").gameObject.GetComponent<MonsterManager>(); }
    }

    public SoundManager soundMgr
    {
        get { return GameObject.FindWithTag("SoundManager").gameObject.GetComponent<SoundManager>(); }
    }

    public string version
    {
		// Unlike the getters above, this reads apkVersion from this object only, not its parents.
		get { return this.gameObject.GetComponent<apkVersion>().versionName; }
    }
}
