/*
 * Drives one skill button, whose skill is looked up by idx on the hero's skill manager on every
 * access. On enable it refreshes the cooldown and starts a coroutine that redraws the button every
 * 0.5 s; disabling stops it. Update refreshes the ring fill and timer text each frame. Clicking
 * uses the skill only when it is ready. The reset button spends cash equal to the required mana to
 * clear a cooldown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FavoriteMenuButton : MonoBehaviour
{
    public uint idx;
    public Image disabledBtn;
    public Image coolTimeRing;
    public Text coolTimeTxt;
    public GameObject resetCoolTime;
    public Text resetMana;
    protected Coroutine co;

    /// <summary>
    /// Resolved through GameManager on every access rather than cached, so it follows whatever the
    /// skill manager returns for idx at that moment.
    /// </summary>
    protected SkillController ctr
    {
        get { return GameManager.Instance.hero.SkillMgr.GetSkill(idx); }
    }
    protected SkillManager.STATE currentState
    {
        get { return ctr.GetState(); }
    }

    void OnEnable()
    {
        OnEnableHandler();
    }

    void OnDisable()
    {
        // Guards the case where co was never assigned.
        if (co != null)
        {
            StopCoroutine(co);
        }
    }

    public virtual void OnClickButton()
    {
        if (currentState == SkillManager.STATE.READY)
        {
            ctr.OnClickUseSkill();
            // Redraws at once instead of waiting up to 0.5 s for the coroutine.
            ChkState();
        }
    }

    protected virtual void OnEnableHandler()
    {
        ctr.ChkCoolTime();
        co = StartCoroutine(ChkStateFunc());
    }

    public void OnClickCooltimeReset()
    {
        // Reset applies only during COOLTIME, and cash must cover the cost; with cash 3 and a
        // required mana of 5, nothing happens. The check also keeps the uint subtraction from
        // wrapping below zero.
        if (currentState == SkillManager.STATE.COOLTIME
            && GameManager.Instance.StatMgr.cash >= ctr.GetRequiredMana())
        {
            GameManager.Instance.StatMgr.cash -= ctr.GetRequiredMana();
            ctr.ResetCoolTime();
            ChkState();
        }
    }

    void Update()
    {
        // if time is cooltime, state will be determined in SkillController script.

        // update progress ring
        coolTimeRing.fillAmount = ctr.GetProgress();

        // update timer
        if (coolTimeTxt.gameObject.activeSelf)
        {
            // The text is updated only while visible, and ChkState controls its visibility.
            coolTimeTxt.text = ctr.GetCoolTimeStr();
        }
    }

    protected IEnumerator ChkStateFunc()
    {
        while(true)
        {
            ChkState();
            yield return new WaitForSeconds(0.5f);
        }
    }

    protected virtual void ChkState()
    {
        // Colour and reset button are cleared first, so only the COOLTIME branch turns them back
        // on.
        coolTimeRing.color = Color.white;
        resetCoolTime.SetActive(false);

        if (currentState == SkillManager.STATE.DISABLED)
        {
            disabledBtn.gameObject.SetActive(true);
            coolTimeTxt.gameObject.SetActive(false);
            coolTimeRing.gameObject.SetActive(false);

            return;
        }

        if (currentState == SkillManager.STATE.READY)
        {
            disabledBtn.gameObject.SetActive(false);
            coolTimeTxt.gameObject.SetActive(false);
            coolTimeRing.gameObject.SetActive(false);

            return;
        }

        // PLAYING shows the ring without timer text; Update supplies the ring's fill.
        if (currentState == SkillManager.STATE.PLAYING)
        {
            disabledBtn.gameObject.SetActive(true);
            coolTimeTxt.gameObject.SetActive(false);
            coolTimeRing.gameObject.SetActive(true);

            return;
        }

        if (currentState == SkillManager.STATE.COOLTIME)
        {
            disabledBtn.gameObject.SetActive(true);
            coolTimeTxt.gameObject.SetActive(true);
            coolTimeRing.gameObject.SetActive(true);
            coolTimeRing.color = Color.magenta;
            resetCoolTime.SetActive(true);

            // chk state
            ctr.ChkCoolTime();

            // resetCoolTimeBtn
            if (GameManager.Instance.StatMgr.cash >= ctr.GetRequiredMana())
            {
                // The colour only signals affordability, because OnClickCooltimeReset checks cash
                // again itself.
                resetCoolTime.gameObject.GetComponent<Image>().color = Config.CLR_AVAILABLE;
            }
            else
            {
                resetCoolTime.gameObject.GetComponent<Image>().color = Config.CLR_NO_MONEY;
            }

            resetMana.text = ctr.GetRequiredMana().ToString();

            return;
        }
    }
}
