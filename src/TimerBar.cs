/*
 * Shows a countdown bar for the boss fight. Show sets the count to five times BalanceManager's
 * boss time and shows the bar. StartTimer runs a coroutine that decrements the count every 0.2
 * seconds unless the game is paused. At zero the bar hides and the stage manager's boss failure
 * runs. StartTimer does nothing until Show has made the object active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimerBar : MonoBehaviour {
    
    public Image innerBar;

    private int timer_cnt; // 작동용으로 내려간다
    private int timer_cnt_max;

    Coroutine co;

    public void Show(){
        // Five ticks of 0.2 seconds make one second, so a boss time of 30 gives 150 ticks.
        timer_cnt = timer_cnt_max = GameManager.Instance.StatMgr.bm.GetBossTime() * 5;
        
        UpdateScreen();

        this.gameObject.SetActive(true);
    }

    public void Hide(){
        StopTimer();
        this.gameObject.SetActive(false);
    }


    public void StartTimer(){
        if(gameObject.activeSelf == false)
            return;

        StopTimer();
        co = StartCoroutine(UpdateFunc());
    }

    public void StopTimer()
    {
        if (co != null)
        {
            StopCoroutine(co);
        }
    }

    System.Collections.IEnumerator UpdateFunc()
    {
        while(true){           
            if(!GameManager.Instance.pause){
                timer_cnt--;
                UpdateScreen();
                ChkTime();
            }
            yield return new WaitForSeconds(0.2f);
        }
    }

    void ChkTime(){
        if(timer_cnt <= 0){ //시간 종료
            TimeOver();
        }
    }

    void TimeOver(){
        Hide();
        StopTimer();    //충돌방지

        //시간초과에 의한 보스 실패 UI 연출
        GameManager.Instance.StageMgr.FailBoss();
    }
    
  
    void UpdateScreen(){
        innerBar.fillAmount = (float)timer_cnt / timer_cnt_max;
    }
}
