// The host's part: what the editor-made scene "main" and the prefabs under Resources/Prefebs hold.
// Objects are made in code; every public field a script reads is wired, one object per field,
// named after the field unless a script addresses it by its own name.
using System;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds scene "main" and every prefab in code and registers each builder with the engine under
/// its name.
/// </summary>
public static class Scene
{
    /// <summary>The debug build's inspector setting (DebugMode.debugMode).</summary>
    public static bool DebugBuild;

    /// <summary>
    /// Wire walks a component's base types only while they belong to this assembly, so fields
    /// declared by engine types such as MonoBehaviour are never filled.
    /// </summary>
    static readonly Assembly game = typeof(GameManager).Assembly;

    /// <summary>Fields whose object sits under another field's object, which hides it with itself.</summary>
    static readonly string[,] under =
    {
        { "hideTitle", "hide" }, { "hidePic", "hide" }, { "hireDesc", "hireLock" }, { "hirePrice", "hireLock" },
        { "hireLockPic", "hireLock" }, { "hireLockPic_pre", "hireLock" }, { "price10Txt", "lvUp10" },
        { "price100Txt", "lvUp100" }, { "resetMana", "resetCoolTime" },
    };

    public static void Register()
    {
        // Host.Start loads this name, so BuildMain runs then.
        Engine.RegisterScene("main", BuildMain);
        // Sixteen monster prefabs, Monster/1 to Monster/16, and ten bosses, each a fresh object
        // named Monster or Boss with an Animator; the number only picks the path.
        for (int i = 1; i <= 16; i++) Prefab("Monster/" + i, () => Monster("Monster"));
        for (int i = 1; i <= 10; i++) Prefab("Monster_Boss/" + i, () => Monster("Boss"));
        // HitDamage gets its Text first, on the same object.
        Prefab("HitDamage", () => Add<HitDamage>(Add<Text>(Obj("HitDamage", null)).gameObject).gameObject);
        // core is set in the before hook, so Wire finds it filled and makes no child of its own
        // for it.
        Prefab("MoneyEffect", () => Make<MoneyEffect>("MoneyEffect", null, m => m.core = Add<DOTweenPath>(Obj("core", m.transform)).gameObject).gameObject);
        Prefab("LolEffect", () => Make<LolEffect>("LolEffect", null, l =>
        {
            l.core = Add<Text>(Obj("core", l.transform)).gameObject;
            Add<DOTweenPath>(l.core);
            Add<DOTweenAnimation>(l.core);
        }).gameObject);
        // The second hook runs before wiring and makes both debug windows, with one InputField per
        // tickle action; the first runs after wiring, once auth exists, adds the password field
        // under auth and hides both windows.
        Window<DebugOption>(PrefebList.DebugOption, d =>
        {
            Add<InputField>(Obj("PwInput", d.auth.transform));
            d.bm_win.SetActive(false);
            d.bm_win2.SetActive(false);
        }, d =>
        {
            BM_win2 w = Make<BM_win2>("bm_win2", d.transform);
            w.tActionBuff = Many<InputField>("tActionBuff", w.transform, Config.TICKLE_ACTION_NAMES.Length);
            w.tActionCost = Many<InputField>("tActionCost", w.transform, Config.TICKLE_ACTION_NAMES.Length);
            d.bm_win2 = w.gameObject;
            d.bm_win = Make<BM_win>("bm_win", d.transform).gameObject;
        });
        Window<CardMessage>(PrefebList.CardMessage);
        Window<Option>(PrefebList.Option, o => o.DebugModeBtn.SetActive(false));
        Window<OptionWin_Card>(PrefebList.Cards, w =>
        {
            // One AssetCard per asset and one BossCard per CardList.ALBA entry, each given its
            // index.
            for (uint i = 0; i < Config.ASSET_NAMES.Length; i++) Make<AssetCard>("AssetCard" + i, w.transform).idx = i;
            for (uint i = 0; i < CardList.ALBA.Length; i++) Make<BossCard>("BossCard" + i, w.transform).idx = i;
            Make<RebirthCard>("RebirthCard", w.transform);
        });
        Window<CloudSave>(PrefebList.CloudSave, c =>
        {
            Add<SaveToCloud>(c.gameObject);
            // The save and load confirm windows Wire made start hidden.
            c.confirmWin_save.SetActive(false);
            c.confirmWin_load.SetActive(false);
        });
        Window<OptionWin_Sound>(PrefebList.Sounds);
        Window<Reboss>(PrefebList.Reboss);
        Window<ConfirmRb>(PrefebList.ConfirmRb);
        Window<ShareWin>(PrefebList.ShareWin);
        Window<MilestoneMsg>(PrefebList.MilestoneMsg);
        Window<AimBoard>(PrefebList.AimBoard);
        // The window is named after the last path part, AimItem; its five level icons exist before
        // wiring.
        Window<AimItem>("Aims/AimItem", null, a => a.lvIcons = Many<Image>("lvIcon", a.transform, 5));
        Window<ConfirmQuit>("ConfirmQuit");
        Window<BM_debugInput>("Debug/BM_input");
        // Asset card sets are one page each; for CARD_MAX each key maps to its page count and
        // pages get two digits, so page 3 of a set is "Cards/<set>/03".
        foreach (string set in CardList.ASSET) Prefab("Cards/" + set, Page);
        foreach (var set in CardList.CARD_MAX)
            for (int page = 1; page <= set.Value; page++) Prefab("Cards/" + set.Key + "/" + page.ToString("0#"), Page);
    }

    static void BuildMain()
    {
        // All managers share one object named GameManager.
        GameObject managers = Obj("GameManager", null);
        // GameManager is added, not wired; its StageMgr and mainMenu are set by hand at the end,
        // once those objects exist.
        GameManager gm = Add<GameManager>(managers);
        Add<ObjectManager>(managers);
        Add<AdManager>(managers);
        // Read here, which is why Host.Start sets DebugBuild before loading.
        Add<DebugMode>(managers).debugMode = DebugBuild;
        AssetManager assets = Wire(Add<AssetManager>(managers));
        GPManager gp = Wire(Add<GPManager>(managers));
        // loginMsg is the child Wire just made for GPManager; LoginGP goes on it and is wired too,
        // then the message starts hidden.
        Wire(Add<LoginGP>(gp.loginMsg));
        gp.loginMsg.SetActive(false);
        Add<LeaderBoard>(managers);
        Add<Achievements>(managers);
        Add<AimManager>(managers);
        Add<RebirthManager>(managers);
        Add<ShareManager>(managers);
        Add<MilestoneManager>(managers);
        Add<apkVersion>(managers);

        // container is set before wiring, so the hero's animator lives on HeroContainer.
        Hero hero = Make<Hero>("Hero", null, h => h.container = Add<Animator>(Obj("HeroContainer", h.transform)).gameObject);
        hero.gameObject.tag = "Hero";
        SkillManager skills = Add<SkillManager>(hero.gameObject);
        // Six skill animation objects under the hero; the fourth carries BakEffect, and all are
        // hidden only after BakEffect has been wired.
        skills.skillAni = new GameObject[6];
        for (int i = 0; i < skills.skillAni.Length; i++) skills.skillAni[i] = Obj("SkillAni" + i, hero.transform);
        Wire(Add<BakEffect>(skills.skillAni[3]));
        foreach (GameObject ani in skills.skillAni) ani.SetActive(false);

        MonsterManager monster = Make<MonsterManager>("Monster", null, m =>
        {
            m.albas = Add<Albas>(Obj("albas", m.transform));
            // One inactive Alba object per Config.ALBA_NAMES entry.
            m.albas.alba = Objs("Alba", m.albas.transform, Config.ALBA_NAMES.Length, false);
        });
        monster.gameObject.tag = "Monster";

        Stage stage = Make<Stage>("Stage", null);
        // Wire made these buttons and messages as children of Stage; they start hidden.
        stage.bossInBtn.gameObject.SetActive(false);
        stage.bossOutBtn.gameObject.SetActive(false);
        stage.bossAppear.gameObject.SetActive(false);
        stage.bossFailed.gameObject.SetActive(false);

        SoundManager sound = Make<SoundManager>("SoundManager", null, s =>
        {
            // Each array is one longer than the named constant, so that constant is the last valid
            // index.
            s.sound = Clips(SoundInfo.BIG_LAUGH + 1);
            s.music = Clips(MusicInfo.PIG + 1);
            s.effect = Clips(EffectInfo.SHUTTER + 1);
        });
        sound.gameObject.tag = "SoundManager";
        Make<Messages>("Messages", null).gameObject.tag = "Messages";

        // the UI
        Make<TopMenu>("TopMenu", null);
        // Added rather than made, so these scripts get no wired children.
        Add<MainPlay>(Obj("MainPlay", null));
        Add<AutoSaver>(Add<Text>(Obj("AutoSaveMsg", null)).gameObject);
        Add<ShowVersion>(Add<Text>(Obj("VersionTxt", null)).gameObject);
        Make<SkillHud>("SkillHud", null);
        Make<Item>("Item", null, i =>
        {
            // Both overlays are made inactive before wiring.
            i.hideHypo = Obj("hideHypo", i.transform, false);
            i.hideFacebook = Obj("hideFacebook", i.transform, false);
        });
        GameObject skillBar = Obj("SkillBar", null);
        for (uint i = 0; i < Config.ACTIVE_SKILL_NAMES.Length; i++)
        {
            // The fourth skill button (index 3) uses the mana variant; both go through the idx
            // field of the base type.
            FavoriteMenuButton b = i == 3 ? Make<FavoriteMenuButtonMana>("FavoriteMenuButton" + i, skillBar.transform) : Make<FavoriteMenuButton>("FavoriteMenuButton" + i, skillBar.transform);
            b.idx = i;
        }
        Make<Nmark_heroLv>("Nmark_heroLv", null);
        Make<Nmark_alba>("Nmark_alba", null);
        Make<Nmark_skill>("Nmark_skill", null);

        // MainMenu is only added, so its fields stay empty unless set below, as assetMenu is.
        MainMenu mainMenu = Add<MainMenu>(Obj("MainMenu", null));
        Make<AssetLockBtn>("AssetMenuBtn", mainMenu.transform);
        Make<RebirthLockBtn>("RebirthMenuBtn", mainMenu.transform);
        // Set before wiring so the Hud points to this MainMenu and not to a new child.
        Make<Hud>("Hud", null, h => h.mainMenu = mainMenu);
        Make<BottomMenu>("BottomMenu", null);

        GameObject heroMenu = Menu("HeroMenu", mainMenu);
        LvUpAll heroLvUpAll = Make<LvUpAll>("HeroLvUpAll", heroMenu.transform);
        Make<HeroUpgrade>("HeroUpgrade", heroMenu.transform, h => h.lvUpAll = heroLvUpAll);
        // One buy button per tickle action, each with its index.
        for (uint i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++) Make<BuyTickleAction>("BuyTickleAction" + i, heroMenu.transform).index = i;

        GameObject albaMenu = Menu("AlbaMenu", mainMenu);
        LvUpAll albaLvUpAll = Make<LvUpAll>("AlbaLvUpAll", albaMenu.transform);
        // The before hook runs inside Make, before the loop moves on, so each AlbaUpgrade gets its
        // own i.
        for (uint i = 0; i < Config.ALBA_NAMES.Length; i++)
            Make<AlbaUpgrade>("AlbaUpgrade" + i, albaMenu.transform, a =>
            {
                a.index = i;
                a.lvUpAll = albaLvUpAll;
                // Each alba row has a locked overlay with a Text; while it is active Host.Press
                // refuses taps on the row.
                a.locked = Obj("locked", a.transform);
                Add<Text>(Obj("Text", a.locked.transform));
            });

        GameObject skillMenu = Menu("SkillMenu", mainMenu);
        for (uint i = 0; i < Config.SKILL_NAMES.Length; i++)
        {
            // Indices 0, 3, 6 and so on take SkillUpgrade, the rest SkillUpgradeByMana; both are
            // handled through the UpgradeBtn base.
            UpgradeBtn b = i % 3 == 0 ? Make<SkillUpgrade>("SkillUpgrade" + i, skillMenu.transform) : Make<SkillUpgradeByMana>("SkillUpgradeByMana" + i, skillMenu.transform);
            b.index = i;
            // The locked overlay Wire made starts hidden, so it does not block taps.
            b.locked.SetActive(false);
        }

        GameObject rebirthMenu = Menu("RebirthMenu", mainMenu);
        Wire(Add<RebirthMenu>(rebirthMenu));
        for (uint i = 0; i < Config.REBIRTH_NAMES.Length; i++) Make<RebirthUpgrade>("RebirthUpgrade" + i, rebirthMenu.transform).idx = i;

        GameObject assetMenuPanel = Menu("AssetMenu", mainMenu);
        // AssetMenu's own mainMenu is set before wiring, and the wired AssetMenu is stored back on
        // MainMenu.
        mainMenu.assetMenu = Wire(Add<AssetMenu>(assetMenuPanel), a => a.mainMenu = mainMenu);
        // Buy and sell panels start hidden.
        GameObject assetBuy = Obj("AssetBuy", assetMenuPanel.transform, false);
        AssetSell assetSell = Make<AssetSell>("AssetSell", assetMenuPanel.transform);
        assetSell.gameObject.SetActive(false);
        for (uint i = 0; i < Config.ASSET_NAMES.Length; i++)
        {
            Make<BuyAssetBtn>("BuyAssetBtn" + i, assetBuy.transform).index = i;
            Make<SellAssetBtn>("SellAssetBtn" + i, assetSell.transform).index = i;
            // Icons go under the room object Wire made for AssetManager, which then starts hidden.
            Make<AssetIcon>("AssetIcon" + i, assets.room.transform).index = i;
        }
        assets.room.SetActive(false);

        GameObject marketMenu = Menu("Market", mainMenu);
        Market market = Wire(Add<Market>(marketMenu));
        // Five market items, each pointed at the one Market before wiring.
        for (int i = 0; i < 5; i++) Make<MarketBuyItem>("MarketBuyItem" + i, marketMenu.transform, m => m.marketScript = market).buyItemIdx = i;

        // Set last, once Stage and MainMenu exist.
        gm.StageMgr = stage;
        gm.mainMenu = mainMenu;
    }

    // ---- making objects ----

    static void Prefab(string path, Func<GameObject> build) { Engine.RegisterPrefab("Prefebs/" + path, build); }

    /// <summary>
    /// Registers a prefab whose object is named after the last part of the path, e.g.
    /// "Debug/BM_input" gives BM_input; before runs ahead of wiring and after on the wired window.
    /// </summary>
    static void Window<T>(string path, Action<T> after = null, Action<T> before = null) where T : Component
    {
        Prefab(path, () =>
        {
            T window = Make<T>(path.Substring(path.LastIndexOf('/') + 1), null, before);
            if (after != null) after(window);
            return window.gameObject;
        });
    }

    static GameObject Monster(string name)
    {
        GameObject m = Obj(name, null);
        Add<Animator>(m);
        return m;
    }

    /// <summary>A story card page: missing art, a blank placeholder.</summary>
    static GameObject Page() { return Obj("Page", null); }

    /// <summary>A menu panel MainMenu opens, with the close button whose OnClick calls MainMenu.CloseMenu.</summary>
    static GameObject Menu(string name, MainMenu mainMenu)
    {
        // The panel starts inactive; its close button, named like "HeroMenuClose", has MainMenu as
        // its OnClick target, so "press HeroMenuClose CloseMenu" reaches MainMenu.CloseMenu.
        GameObject panel = Obj(name, null, false);
        Host.OnClick(Add<Button>(Obj(name + "Close", panel.transform)).gameObject, mainMenu);
        return panel;
    }

    static AudioClip[] Clips(int count)
    {
        AudioClip[] clips = new AudioClip[count];
        // Clips are named clip0, clip1 and so on.
        for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = "clip" + i };
        return clips;
    }

    /// <summary>
    /// Every object made here gets an Image and is deactivated only after parenting.
    /// </summary>
    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the local position, rotation and scale under the new parent.
        if (parent != null) go.transform.SetParent(parent, false);
        go.AddComponent<Image>();
        if (!active) go.SetActive(false);
        return go;
    }

    static T[] Many<T>(string name, Transform parent, int count) where T : Component
    {
        T[] items = new T[count];
        // Names run name0, name1 and so on, e.g. lvIcon0 to lvIcon4.
        for (int i = 0; i < count; i++) items[i] = Add<T>(Obj(name + i, parent));
        return items;
    }

    static GameObject[] Objs(string name, Transform parent, int count, bool active)
    {
        GameObject[] items = new GameObject[count];
        for (int i = 0; i < count; i++) items[i] = Obj(name + i, parent, active);
        return items;
    }

    static T Add<T>(GameObject go) where T : Component { return (T)Add(go, typeof(T)); }

    /// <summary>
    /// Calls the generic GetComponent and AddComponent through reflection because the type is known
    /// only at run time; an existing component of that type is returned instead of adding a second.
    /// </summary>
    static Component Add(GameObject go, Type type)
    {
        Component existing = (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);
        if (existing != null) return existing;
        Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        // Only a newly added Button gets a Text child, and only a newly added InputField gets one
        // as its text component.
        if (c is Button) Add<Text>(Obj("Text", go.transform));
        if (c is InputField input) input.textComponent = Add<Text>(Obj("Text", go.transform));
        return c;
    }

    static T Make<T>(string name, Transform parent, Action<T> before = null) where T : Component
    {
        // Object, component and wiring in one step, with name as the object's name.
        return Wire(Add<T>(Obj(name, parent)), before);
    }

    /// <summary>Fills each public field of the game's own types still empty with a new child.</summary>
    static T Wire<T>(T c, Action<T> before = null) where T : Component
    {
        // The hook runs first, so fields it sets count as filled and are left alone.
        if (before != null) before(c);
        // DeclaredOnly together with the base-type walk visits each field once, from the most
        // derived type up.
        for (Type t = c.GetType(); t.Assembly == game; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Fields already set, by the hook or earlier, are kept.
                if (f.GetValue(c) != null) continue;
                // A GameObject field gets a child named after the field; a field of a concrete
                // component type gets a child of that name carrying the component, itself wired in
                // turn; arrays, abstract types and other types stay null.
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name, c.transform));
                else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
                    f.SetValue(c, Wire(Add(Obj(f.Name, c.transform), f.FieldType)));
            }
        // The pairs are looked up by field name on the wired component's type; only types that
        // have both fields are affected.
        for (int i = 0; i < under.GetLength(0); i++)
        {
            FieldInfo child = c.GetType().GetField(under[i, 0]), parent = c.GetType().GetField(under[i, 1]);
            if (child != null && parent != null) ((Component)child.GetValue(c)).transform.SetParent(((GameObject)parent.GetValue(c)).transform, false);
        }
        return c;
    }
}
