/*
 * Turns each Attack call into damage on the current monster and an animator attack type, and drops
 * back to idle when the calls stop. Attack records the time of each call. The ChkTouchFunc
 * coroutine checks that time every NO_TOUCH_SEC and resets both the hero and the monster to idle
 * after a pause. Every tenth attack picks a new pose from the tickle actions unlocked so far.
 */
using UnityEngine;
using System.Collections;

public class Hero : MonoBehaviour
{
    private const float NO_TOUCH_SEC = 0.2f;
    public GameObject container;
    Animator animator;
    /// <summary>
    /// Starts at DateTime.MinValue, so the first check in ChkTouchFunc goes straight to idle.
    /// </summary>
    System.DateTime lastTouchTime;
    private int cnt;
    private int attType;

    void Start () {
        animator = container.GetComponent<Animator>();
        StartCoroutine(ChkTouchFunc());
        cnt = 0;
        attType = 1;
    }
    public void Attack()
    {
        float dmg = GameManager.Instance.StatMgr.gpc;
        dmg = GetCriticalAttack(dmg);
        GameManager.Instance.monster.AttackByHero(dmg);

        cnt++;
        if (cnt % 10 == 0)
        {
            // Random.Range with ints excludes the upper bound, so rd runs from 0 to
            // GetMotionNum(); for example, with two leading unlocked actions rd is 0, 1 or 2.
            int rd = Random.Range(0, GetMotionNum() + 1);
            if (rd == 0)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f,0f,0f);
            }else if (rd == 1)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(-100f, 50);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, -45f);
            }
            else if (rd == 2)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(100f, 50f);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 45f);
            }
            else if (rd == 3)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(-100f, 150f);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, -145f);
            }
            else if (rd == 4)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(100f, 150f);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 145f);
            }
            else if (rd == 5)
            {
                this.GetComponent<RectTransform>().localPosition = new Vector2(0, 200);
                container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 180f);
            }
            // Adding 1 keeps attackType 0 for idle; a value of rd above 5 changes no pose but
            // still sets the type.
            attType = rd + 1;
        }
        animator.SetInteger("attackType", attType);
        lastTouchTime = System.DateTime.Now;
    }
    /// <summary>
    /// Counts the leading true entries in tickleAction: it returns the index of the first locked
    /// action, or the full length if every action is unlocked.
    /// </summary>
    private int GetMotionNum () {
        for(int i = 0; i < Config.TICKLE_ACTION_NAMES.Length; i++){
            if(!GameManager.Instance.StatMgr.tickleAction[i]){
                return i;
            }
        }
        return Config.TICKLE_ACTION_NAMES.Length;
    }
    private float GetCriticalAttack (float dmg) {
        float rd = Random.Range (0f, 1f);
        // Random.Range(0f, 1f) is uniform, so double damage happens with probability
        // CRITICAL_RATE_INIT; for example, 0.1 gives about one hit in ten.
        if(rd < Config.CRITICAL_RATE_INIT){
            return dmg * 2;
        }else{
            return dmg;
        }
    }
    public void SetIdle(){
        animator.SetInteger("attackType", 0);
        // Resetting cnt makes the ten-attack count start over after every pause.
        cnt = 0;
        this.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
        container.GetComponent<RectTransform>().rotation = Quaternion.Euler(0f, 0f, 0f);
    }
    private IEnumerator ChkTouchFunc () { 
         while (true){ 
             System.TimeSpan difference = System.DateTime.Now - lastTouchTime;
             // The check runs only every NO_TOUCH_SEC, so idle begins between 0.2 and 0.4 s after
             // the last attack.
             if(difference.TotalSeconds > NO_TOUCH_SEC ){
                    SetIdle();
                    GameManager.Instance.monster.SetIdle();
             }
             yield return new WaitForSeconds (NO_TOUCH_SEC); 
         }
     }
    public SkillManager SkillMgr
    {
        get
        {
            return GetComponent<SkillManager>();
        }
    }
}
