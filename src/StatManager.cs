/*
 * Keeps the player's persistent progress, meaning currencies, levels, purchased upgrades, option
 * flags and per-index arrays. Each value is mirrored to SaveManager under a string key, and array
 * entries are keyed as the name plus "_" plus the index. The constructor loads everything at once,
 * so Save, Load and Reset must agree on keys and on array lengths taken from the Config name lists
 * and AimData.Pic. Purchase methods check a balance, deduct the cost, raise a level and call Save,
 * and return false without changes when funds are short. gpc and gps build per-touch and
 * per-second gold from BalanceManager values multiplied by action, ad, skill and rebirth bonuses.
 */
using UnityEngine;

public class StatManager
{
    /// <summary>
    /// gold is a float, but cash is unsigned. cash is what SkillBuyByMana spends and what
    /// GoFacebook adds to.
    /// </summary>
    public float gold; public uint cash;
    public uint heroLv; public uint stage;
    public uint rbCoin; public uint rbTotal;
    /// <summary>
    /// Load allocates each array below with a length from Config or AimData. Every loop in this
    /// class indexes the arrays by that same length.
    /// </summary>
    public uint[] albaLv; 
    public bool[] tickleAction;
    public uint[] skillLv;
    public uint[] assetTime; public uint[] rebirthLv;
    public uint[] milestones;
    public uint[] aimLv;

    /// <summary>
    /// The ad-buff flags are never saved or loaded, so they start false each session and only
    /// multiply output while set.
    /// </summary>
    public bool isGPCBuff;
    public bool isGPSBuff;
    public bool isBossFailMode;
    public bool isFirstLaunch;
    //공유보상
    public uint opt_sound_1; public uint opt_sound_2; public uint opt_sound_3;
    public bool opt_facebook;//최초 1회만
    public bool opt_rate;   //최초 1회만
    public bool opt_hypo;   //최초 1회만
    public bool debug_auth;

    //시간계산
    public float playTime;

    private SaveManager saveMgr;
    public SaveManager GetSaveMgr(){ return saveMgr; }

    private BalanceManager _bm;

    /// <summary>
    /// BalanceManager and SaveManager are created before Load because Load reads through saveMgr.
    /// StartGame is a separate later step.
    /// </summary>
    public StatManager()
    {
        Debug.Log("initialize StatManager...");

        _bm = new BalanceManager();
        saveMgr = new SaveManager();
        this.Load();
        Debug.Log("Loading stats Complete");
    }
    public void StartGame(){
        Debug.Log("StartGame...");

        // The stage and asset managers are initialized before ChkIntro, so the intro card appears
        // over an initialized game.
        GameManager.Instance.StageMgr.Init();
        GameManager.Instance.AssetMgr.Init();
        ChkIntro();
    }

    /// <summary>
    /// Recomputed on every read, so changes to levels, flags or buffs show up immediately.
    /// </summary>
    public float gpc{
        get { return this.GetGPC(); }
    }
    public float gps{
        get { return this.GetGPS(); }
    }

    public BalanceManager bm{
        get { return _bm; }
    }
    
    //쓰기
    public void Save(){   
        saveMgr.SaveFloat("gold", this.gold);
        saveMgr.SaveUInt("cash", this.cash);
        saveMgr.SaveUInt("heroLv", this.heroLv);
        saveMgr.SaveUInt("stage", this.stage);
        saveMgr.SaveUInt("rbCoin", this.rbCoin);
        saveMgr.SaveUInt("rbTotal", this.rbTotal);   
        saveMgr.SaveBool("isBossFailMode", this.isBossFailMode);
        saveMgr.SaveBool("isFirstLaunch", this.isFirstLaunch);

        saveMgr.SaveUInt("opt_sound_1", this.opt_sound_1);
        saveMgr.SaveUInt("opt_sound_2", this.opt_sound_2);
        saveMgr.SaveUInt("opt_sound_3", this.opt_sound_3);
        saveMgr.SaveBool("opt_facebook", this.opt_facebook);
        saveMgr.SaveBool("opt_rate", this.opt_rate);
        saveMgr.SaveBool("opt_hypo", this.opt_hypo);
        saveMgr.SaveBool("debug_auth", this.debug_auth);

        // The accumulated value is written here while the field keeps its session-start value, so
        // repeated saves do not add the elapsed time twice.
        saveMgr.SaveFloat("playTime", this.GetCurrentPlayTime());

        for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
        {
            saveMgr.SaveUInt("albaLv_" + i, this.albaLv[i]);
        }

        for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
        {
            saveMgr.SaveBool("tickleAction_" + i, this.tickleAction[i]);
        }

        for (int i = 0; i < Config.SKILL_NAMES.Length; i++)
        {
            saveMgr.SaveUInt("skillLv_" + i, this.skillLv[i]);
        }

        for (int i = 0; i < Config.ASSET_NAMES.Length; i++)
        {
            saveMgr.SaveUInt("assetTime_" + i, this.assetTime[i]);
        }
        for (int i = 0; i < Config.REBIRTH_NAMES.Length; i++ )
        {
            saveMgr.SaveUInt("rebirthLv_" + i, this.rebirthLv[i]);
        }
        for (int i = 0; i < Config.MILESTONE_NAMES.Length; i++ )
        {
            saveMgr.SaveUInt("milestones_" + i, this.milestones[i]);
        }
        for (int i = 0; i <AimData.Pic.Length; i++)
        {
            saveMgr.SaveUInt("aimLv_" + i, this.aimLv[i]);
        }
        saveMgr.Save();
    }

    //읽기
    public void Load(){   
        this.gold = saveMgr.LoadFloat("gold", 0);
        this.cash = saveMgr.LoadUInt("cash", Config.INIT_MANA);
        this.heroLv = saveMgr.LoadUInt("heroLv", 1);
        this.stage = saveMgr.LoadUInt("stage", 1);
        this.rbCoin = saveMgr.LoadUInt("rbCoin", 0);
        this.rbTotal = saveMgr.LoadUInt("rbTotal", 0);  
        this.isBossFailMode = saveMgr.LoadBool("isBossFailMode", false);    
        this.isFirstLaunch = saveMgr.LoadBool("isFirstLaunch", true);    

        this.opt_sound_1 = saveMgr.LoadUInt("opt_sound_1", 1);
        this.opt_sound_2 = saveMgr.LoadUInt("opt_sound_2", 0);
        this.opt_sound_3 = saveMgr.LoadUInt("opt_sound_3", 0);
        this.opt_facebook = saveMgr.LoadBool("opt_facebook", false);
        this.opt_rate = saveMgr.LoadBool("opt_rate", false);
        this.opt_hypo = saveMgr.LoadBool("opt_hypo", false);
        this.debug_auth = saveMgr.LoadBool("debug_auth", false);

        this.playTime = saveMgr.LoadFloat("playTime", 0);

        this.albaLv = new uint[Config.ALBA_NAMES.Length];
        for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
        {
            this.albaLv[i] = saveMgr.LoadUInt("albaLv_" + i, 0);
        }

        this.tickleAction = new bool[Config.TICKLE_ACTION_NAMES.Length];
        for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
        {
            this.tickleAction[i] = saveMgr.LoadBool("tickleAction_" + i, false);
        }

        this.skillLv = new uint[Config.SKILL_NAMES.Length];
        for (int i = 0; i < Config.SKILL_NAMES.Length; i++)
        {
            this.skillLv[i] = saveMgr.LoadUInt("skillLv_" + i, 1);
        }

        this.assetTime = new uint[Config.ASSET_NAMES.Length];
        for (int i = 0; i < Config.ASSET_NAMES.Length; i++)
        {
            this.assetTime[i] = saveMgr.LoadUInt("assetTime_" + i, 0);
        }
        this.rebirthLv = new uint[Config.REBIRTH_NAMES.Length];
        for (int i = 0; i < Config.REBIRTH_NAMES.Length; i++)
        {
            this.rebirthLv[i] = saveMgr.LoadUInt("rebirthLv_" + i, 0);
        }
        this.milestones = new uint[Config.MILESTONE_NAMES.Length];
        for (int i = 0; i < Config.MILESTONE_NAMES.Length; i++)
        {
            this.milestones[i] = saveMgr.LoadUInt("milestones_" + i, 0);
        }

        this.aimLv = new uint[AimData.Pic.Length];
        for (int i = 0; i < AimData.Pic.Length; i++)
        {
            this.aimLv[i] = saveMgr.LoadUInt("aimLv_" + i, 0);
        }      
    }

    /// <summary>
    /// Deletes the stored keys. albaLv is replaced with a zeroed array of the same length. Every
    /// other in-memory field keeps its value until Load runs again.
    /// </summary>
    public void Reset(){
        saveMgr.ResetKey("gold");
        saveMgr.ResetKey("cash");
        saveMgr.ResetKey("heroLv");
        saveMgr.ResetKey("stage");
        saveMgr.ResetKey("rbCoin");
        saveMgr.ResetKey("rbTotal");
        saveMgr.ResetKey("isBossFailMode");
        saveMgr.ResetKey("isFirstLaunch");
        saveMgr.ResetKey("opt_sound_1");
        saveMgr.ResetKey("opt_sound_2");
        saveMgr.ResetKey("opt_sound_3");
        saveMgr.ResetKey("opt_facebook");
        saveMgr.ResetKey("opt_rate");
        saveMgr.ResetKey("opt_hypo");
        saveMgr.ResetKey("playTime");

        this.albaLv = new uint[Config.ALBA_NAMES.Length];
        for (int i = 0; i < Config.ALBA_NAMES.Length; i++)
        {
            saveMgr.ResetKey("albaLv_" + i);
        }

        for (int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
        {
            saveMgr.ResetKey("tickleAction_" + i);
        }

        for (int i = 0; i < Config.SKILL_NAMES.Length; i++)
        {
            saveMgr.ResetKey("skillLv_" + i);
        }

        for (int i = 0; i < Config.ASSET_NAMES.Length; i++)
        {
            saveMgr.ResetKey("assetTime_" + i);
        }

        for (int i = 0; i < Config.REBIRTH_NAMES.Length; i++)
        {
            saveMgr.ResetKey("rebirthLv_" + i);
        }

        for (int i = 0; i < Config.MILESTONE_NAMES.Length; i++)
        {
            saveMgr.ResetKey("milestones_" + i);
        }

        for (int i = 0; i < AimData.Pic.Length; i++)
        {
            saveMgr.ResetKey("aimLv_" + i);
        }

    }
    public void ResetAll()
    {
        saveMgr.ResetAll();
    }


    /// <summary>
    /// With pCnt 1 the passed pCost is replaced by BalanceManager's single-level cost. Larger
    /// counts use the total the caller supplies. Example: gold 100, pCnt 5, pCost 80 leaves gold at
    /// 20 and raises heroLv by 5.
    /// </summary>
    public bool HeroLvUp(uint pCnt = 1, float pCost = 0)
    {
        #region 기능
        //다음 레벨업을 위한 잔고 소모 후, 레벨업을 수행하는 공용 기능
        //업그래이에 공용된다(수량선택 = 1 실행. 영구버프구매 = 9999 실행)
        #endregion

        if (pCnt == 1)
            pCost = this.bm.GetHeroUpgradeCost(1);

        if (this.gold < pCost)
            return false;

        this.gold -= pCost;
        this.heroLv = this.heroLv + pCnt;
        this.Save();
        return true;
    }

    public bool RebirthLvUp(uint rbIndex)
    {
        return RebirthBuy(rbIndex, this.bm.GetRbUpgradeCost(rbIndex));
    }
    
    /// <summary>
    /// The balance check must come before the subtraction. rbCoin and cost are unsigned, so
    /// subtracting a larger cost would wrap around instead of going negative.
    /// </summary>
    bool RebirthBuy(uint idx, uint cost)
    {
        //라이프 코인으로 구매시 공용기능
        if (this.rbCoin < cost)
            return false;
        this.rbCoin = this.rbCoin - cost;
        this.rebirthLv[idx]++;
        this.Save();

        return true;
    }
    /// <summary>
    /// Shared by AlbaHire and AlbaLvUp. A hire takes a level from 0 to 1, which is the threshold
    /// GetGPS uses to count that alba.
    /// </summary>
    bool AlbaBuy(uint idx, float cost)
    {
        if (this.gold < cost)
            return false;

        this.gold = this.gold - cost;
        this.albaLv[idx]++;
        this.Save();
        return true;
    }
    public bool SkillBuy(uint idx, float cost)
    {
        if (this.gold < cost)
            return false;

        this.gold = this.gold - cost;
        this.skillLv[idx]++;
        this.Save();
        return true;
    }
    /// <summary>
    /// Same check-then-subtract order as RebirthBuy, since cash is unsigned.
    /// </summary>
    public bool SkillBuyByMana(uint idx, uint manaCost)
    {
        if (this.cash < manaCost)
            return false;

        this.cash = this.cash - manaCost;
        this.skillLv[idx]++;
        this.Save();
        return true;
    }

    //행동 업그레이드
    public bool BuyTickleAction(uint index)
    {
        // Ownership is a flag, not a count, so each action adds its buff to GetGPC at most once.
        if (this.gold < this.bm.GetTickleActionCost(index))
            return false;

        this.gold = this.gold - this.bm.GetTickleActionCost(index);
        this.tickleAction[index] = true;
        this.Save();
        return true;
    }
    
    
    //고용
    public bool AlbaHire(uint albaIndex)
    {
        var cost = this.bm.GetAlbaHireCost(albaIndex);
        return AlbaBuy(albaIndex, cost);
    }
    //업그레이드
    public bool AlbaLvUp(uint albaIndex)
    {
        var cost = this.bm.GetAlbaUpgradeCost(albaIndex,1);
        return AlbaBuy(albaIndex, cost);
    }

    /// <summary>
    /// cost is the caller's total for all cnt levels. Only that total is checked, and then cnt is
    /// added in one step.
    /// </summary>
    public bool AlbaLvUpAll(uint idx, uint cnt, float cost){
        if (this.gold < cost)
            return false;

        this.gold = this.gold - cost;
        this.albaLv[idx] = this.albaLv[idx] + cnt;
        this.Save();
        return true;
    }


    /// <summary>
    /// Example: a base of 10 with owned action buffs of 20 and 30 gives actionRate 50, so 10 × 1.5
    /// = 15. The ad buff multiplies that by SkillManager.BUFF_GPC_POWER. The rebirth percentage
    /// then multiplies by 1 + rate/100.
    /// </summary>
    private float GetGPC(){
        float basicValue = this.bm.GetGPC();
        
        float actionRate = 0;
        for (uint i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++)
        {
            if (this.tickleAction[i])
            {
                actionRate = actionRate + this.bm.GetTickleActionBuff(i);
            }
        }
        basicValue *= 1 + (actionRate / 100);

        if(GameManager.Instance.StatMgr.isGPCBuff)
            basicValue *= SkillManager.BUFF_GPC_POWER;    //광고보고 가능한 5배. 터치당골드
        
        //rb1
        basicValue *= (1 + (this.totalRbGPCBuff / 100));
        
        return basicValue;
    }

    //레벨에 따른 누적량
    private float totalRbGPCBuff{
        // The rebirth index 0 bonus, in percent, counts only once that rebirth level is above
        // zero. BalanceManager.GetRbValue supplies the amount. The two properties below do the
        // same for indices 1 and 2.
        get{
            if(this.rebirthLv[0] > 0)   //전체0
                return this.bm.GetRbValue(0);
            return 0;
        }
    }
    private float totalRbGPSBuff{
        get{
            if(this.rebirthLv[1] > 0) //전체1
                return this.bm.GetRbValue(1);
            return 0;
        }
    }
    private float totalRbCoinBuff{
        get{
            if(this.rebirthLv[2] > 0) //전체2
                return this.bm.GetRbValue(2);
            return 0;
        }
    }

   

    /// <summary>
    /// Only the change in BalanceManager's base value, truncated to int. Action, ad and rebirth
    /// multipliers from GetGPC are not included.
    /// </summary>
    public int GetPureNextGPCDiff(){
        float nextGPC = this.bm.GetNextGPC(); //터치시 증가되는 골드, 다음행동 포함
        return (int)(nextGPC - this.bm.GetGPC());    //순수 증가폭(스킬 제외)
    }
   
    /// <summary>
    /// Sums BalanceManager's GPS for each alba at level 1 or more. Example: a sum of 100 with the
    /// ad buff off and a skill buff of 0.5 gives 150. A 20 percent rebirth bonus then gives 180.
    /// The skill buff is a fraction, and the rebirth bonus is a percentage.
    /// </summary>
    private float GetGPS(){
        float gpsValue = 0;

        for (uint albaIndex = 0; albaIndex < Config.ALBA_NAMES.Length; albaIndex++)
        {
            if (this.albaLv[albaIndex] >= 1)
                gpsValue = gpsValue + this.bm.GetAlbaGPS(albaIndex);
        }	

        if (isGPSBuff){
            gpsValue = gpsValue * SkillManager.BUFF_GPS_POWER; //gps 5배
        }
        var spGpsBuff = GameManager.Instance.hero.SkillMgr.GetBuffSkill_Kong();   //공백기 스킬
        if(spGpsBuff > 0)
            gpsValue *= (1f + spGpsBuff);
                
        //rb2
        gpsValue *= (1 + (this.totalRbGPSBuff / 100));
        
        return gpsValue;
    }

    //코인 수치 보정기!!
    public void AddCoin(float coinValue){
        // Example: 100 coins with a 50 percent rebirth bonus add 150 gold. This method does not
        // call Save.
        coinValue *= (1 + (this.totalRbCoinBuff / 100));    //입력된 코인 값에 대하여 배율적용

        //실행
        GameManager.Instance.StatMgr.gold += coinValue;

      
    }
  
    /// <summary>
    /// The intro card is shown only while isFirstLaunch is true. The flag is then cleared in memory
    /// and saveMgr.Save is called.
    /// </summary>
    private void ChkIntro(){
        if(isFirstLaunch){
            GameManager.Instance.ObjMgr.ShowCardMessage(CardList.INTRO);
            isFirstLaunch = false;
            saveMgr.Save();
        }
    }
    //공유 보상체계
    public void GoFacebookOnly()
    {
        Application.OpenURL(Config.FACEBOOK_URL);
    }
    /// <summary>
    /// The 10 cash reward is given only while opt_facebook is false. The page opens on every call.
    /// </summary>
    public void GoFacebook()
    {
        if (opt_facebook == false)
        {
            opt_facebook = true;
            cash += 10;
            Save();
        }
        GoFacebookOnly();
    }
    public void GoRateOnly()
    {
        Application.OpenURL(Config.RATE_URL);
    }
    /// <summary>
    /// Gold is doubled on the first call only. The rating page opens every time.
    /// </summary>
    public void GoRate()
    {
        if (opt_rate == false)
        {
            opt_rate = true;
            gold *= 2;
            Save();
        }
        GoRateOnly();
    }
    /// <summary>
    /// Multiplies gold by 1.5 once and opens no page.
    /// </summary>
    public void GoHypo(){
        if (opt_hypo == false)
        {
            opt_hypo = true;
            gold *= 1.5f;
            Save();
        }
    }
    public bool HasAllAlba(){return HasAsset(0);}
    public bool HasAllDg(){return HasAsset(7);}
    public bool HasAllAnq(){return HasAsset(14);}
    /// <summary>
    /// Checks seven consecutive assetTime entries starting at startIdx, and any zero entry fails
    /// the check. The three callers above cover indices 0–6, 7–13 and 14–20.
    /// </summary>
    private bool HasAsset(int startIdx)
    {
        for (int i = startIdx; i < startIdx+7; i++)
        {
            if (this.assetTime[i] == 0)
                return false;
        }

        return true;
    }

    public void ContactMe()
    {
        this.SendEmail();
    }

    void SendEmail()
    {
        string email = "help@studio.example";
        string subject = MyEscapeURL("[Tickle War]");
        // The game version and the OS string go into the body so replies carry that context.
        string body = MyEscapeURL("- Version:" + GameManager.Instance.version + "\n- OS:" + SystemInfo.operatingSystem + "\n");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    private float GetCurrentPlayTime()
    {
        // Time.timeSinceLevelLoad restarts at each scene load, so this counts only time since the
        // latest load.
        return playTime + Time.timeSinceLevelLoad;
    }
}
