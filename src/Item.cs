/*
 * Runs a shop panel with four rewarded-ad buttons, two buffs that cost cash, and outside links. On
 * enable it starts two coroutines and subscribes to Vungle's ad-ended event: one coroutine
 * refreshes the cash label every 0.2 s, the other refreshes each ad button's cooldown every
 * second. OnDisable undoes both, so the two methods must stay paired. Each ad completion callback
 * grants one cash and arms that channel's cooldown in TimerManager. chkAdTimer then shows the time
 * left and keeps the button disabled until the timer reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Item : MonoBehaviour
{
    public Button adTimerBtn1;
    public Button adTimerBtn2;
    public Button adTimerBtn3;
    public Button adTimerBtn4;
    public Text cashCount;
    public Text cashSuperCount;
    public GameObject hideHypo;
    public GameObject hideFacebook;
    
    /// <summary>
    /// Handles kept so OnDisable stops exactly the coroutines this enable started; each re-enable
    /// starts fresh ones.
    /// </summary>
    Coroutine co_updateScreen;
    Coroutine co_update;
   
    void OnEnable()
    {
        co_updateScreen = StartCoroutine(UpdateScreenFunc());
        co_update = StartCoroutine(UpdateFunc());
        
        // Vungle reports completion through a static event rather than a per-call callback, so the
        // handler is added here and removed in OnDisable. An enable without the matching removal
        // would leave an extra handler, granting cash more than once per ad.
        Vungle.onAdEndedEvent += onVungleAdEndedEvent;

        UpdateHideBtns();
    }

    void OnDisable()
    {
        if (co_updateScreen != null) StopCoroutine(co_updateScreen);
        if (co_update != null) StopCoroutine(co_update);

        Vungle.onAdEndedEvent -= onVungleAdEndedEvent;
    }

    //클릭하면 광고 벼락! 버튼
    public void ClickShowAd1()
    {
        ShowAd1();
    }
    // 클릭하면 광고 사기충천 버튼
    public void ClickShowAd2()
    {
        ShowAd2();
    }
    // 클릭하면 십자가 치유 광고
    public void ClickShowAd3()
    {
        ShowAd3();
    }
    // 클릭하면 뼈 획득 버튼
    public void ClickShowAd4()
    {
        ShowAd4();
    }



    
    /// <summary>
    /// 탭 데미지 버프. 캐시 1 소모
    /// </summary>
    public void OnClickGPCBuff() { 
        // A running buff cannot be restarted, and cash is deducted only when at least one is
        // available, so this path never takes cash below zero.
        if (!GameManager.Instance.StatMgr.isGPCBuff && (GameManager.Instance.StatMgr.cash >= 1)) {
            GameManager.Instance.StatMgr.cash--;
            GameManager.Instance.hero.SkillMgr.StartGPCBuff();
        }
    }

    /// <summary>
    /// 초당 데미지 버프. 캐시 1 소모
    /// </summary>
    public void OnClickGPSBuff() {
        if (!GameManager.Instance.StatMgr.isGPSBuff && (GameManager.Instance.StatMgr.cash >= 1)) {
            GameManager.Instance.StatMgr.cash--;
            GameManager.Instance.hero.SkillMgr.StartGPSBuff();
        }
    }
    
	
    public void OnClickRate() {
        GameManager.Instance.StatMgr.GoRate();
    }

    public void OnClickHypo() {
        GameManager.Instance.StatMgr.GoHypo();
        // Re-checked right after the link call so the cover object appears at once if the option
        // flag is now set.
        UpdateHideBtns();
    }

    public void OnClickFacebook() {
        GameManager.Instance.StatMgr.GoFacebook();
        UpdateHideBtns();
    }


    //광고보고 돈획득 유니티 애드
    void ShowAd1()
    {
        // ShowAd1 and ShowAd4 make the same Unity Ads call but pass different callbacks, so each
        // arms only its own channel's cooldown.
        GameManager.Instance.AdMgr.ShowAD_UnityAds(OnFinishedUnityAds);
    }

    //V4VC  모바일 광고 => Adcolony
    void ShowAd2()
    {
        GameManager.Instance.AdMgr.ShowAD_Adcolony(OnV4VCResult);
    }

    //Vungle
    void ShowAd3()
    {
        // No callback is passed; the reward arrives through onVungleAdEndedEvent, subscribed in
        // OnEnable.
        GameManager.Instance.AdMgr.ShowAD_Vungle();
    }

    void ShowAd4()
    {
        GameManager.Instance.AdMgr.ShowAD_UnityAds(OnFinishedUnityAds4);
    }




    /// <summary>
    /// Loops until OnDisable stops it; one tick per second is enough for the seconds display.
    /// </summary>
    IEnumerator UpdateFunc()
    {

        while (true)
        {
            chkAdTimer(TimerCode.AD_1);
            chkAdTimer(TimerCode.AD_2);
            chkAdTimer(TimerCode.AD_3);
            chkAdTimer(TimerCode.AD_4);

            yield return new WaitForSeconds(1);
        }
    }
    IEnumerator UpdateScreenFunc()
    {

        while (true)
        {
            UpdateScreen();
            yield return new WaitForSeconds(0.2f);
        }
    }
    
    void UpdateScreen()
    {
        cashCount.text = GameManager.Instance.StatMgr.cash.ToString();
    }

    //광고버튼에 남은 시간 표시
    void chkAdTimer(string timerCode)
    {
        // Starts with channel 1, so any code other than AD_2, AD_3 or AD_4 updates button 1 with
        // label "CH 1".
        Button adBtn = adTimerBtn1;
        string btn_text = "CH 1";
        if (timerCode == TimerCode.AD_2)
        {
            adBtn = adTimerBtn2;
            btn_text = "CH 2";
        }
        if (timerCode == TimerCode.AD_3)
        {
            adBtn = adTimerBtn3;
            btn_text = "CH 3";
        }
        if (timerCode == TimerCode.AD_4)
        {
            adBtn = adTimerBtn4;
            btn_text = "CH 4";
        }

        System.TimeSpan timeSpan = TimerManager.Instance.GetTimeSpan(timerCode);

        if (timeSpan.TotalSeconds > 0)
        {
            // Only the Minutes and Seconds components are used, e.g. 125 s remaining gives 2 and
            // 5, shown as "02' 05''".
            string strTime = string.Format("{0:D2}' {1:D2}''", timeSpan.Minutes, timeSpan.Seconds);
            // Inactive buttons are left as they are and catch up on the first tick after they
            // become active.
            if (adBtn.IsActive())
            {
                adBtn.GetComponentInChildren<Text>().text = strTime;
                adBtn.interactable = false;
            }
        }
        else
        {
            if (adBtn.IsActive())
            {
                adBtn.GetComponentInChildren<Text>().text = btn_text;
                adBtn.interactable = true;
            }
        }
    }

    //광고 노출시 쿨다운 시간 타이머 시작
    void StartAdCoolTimer(string timerCode){
        // Refreshes the button immediately so it greys out without waiting up to a second for the
        // next tick.
        TimerManager.Instance.SetTimer(timerCode, Config.AD_COOLTIME_SECONDS);
        chkAdTimer(timerCode);
    }
	
	//광고 보상
	void GetAdReward(){
        GameManager.Instance.StatMgr.cash++;
	}

    void OnFinishedUnityAds()
    {
        GetAdReward();
        StartAdCoolTimer(TimerCode.AD_1);
    }

    void OnV4VCResult()
    {
        GetAdReward();
        StartAdCoolTimer(TimerCode.AD_2);
    }
    void onVungleAdEndedEvent(){
        GetAdReward();
        StartAdCoolTimer(TimerCode.AD_3);
    }
	void OnFinishedUnityAds4(){
        GetAdReward();
        StartAdCoolTimer(TimerCode.AD_4);
    }
    void UpdateHideBtns()
    { 
        // Only ever activates the covers; nothing here hides them again.
        if(GameManager.Instance.StatMgr.opt_hypo){
            hideHypo.SetActive(true);
        }
        if(GameManager.Instance.StatMgr.opt_facebook){
            hideFacebook.SetActive(true);
        }
    }
}
