/*
 * Skill button variant that charges one cash per use. On enable it skips the base cooldown refresh
 * and only starts the 0.5 s state coroutine. Its ChkState follows the base, except that the
 * COOLTIME branch does not turn the reset button on. It also needs cash strictly above the
 * required mana for the available colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class FavoriteMenuButtonMana : FavoriteMenuButton
{
    protected override void OnEnableHandler()
    {
        co = StartCoroutine(ChkStateFunc());
    }

    public override void OnClickButton()
    {
        // Requiring cash of at least 1 before the uint decrement means cash 0 leaves the skill
        // unused instead of wrapping.
        if (currentState == SkillManager.STATE.READY
            && GameManager.Instance.StatMgr.cash >= 1)
        {
            GameManager.Instance.StatMgr.cash--;
            ctr.OnClickUseSkill();
            ChkState();
        }
    }

    protected override void ChkState()
    {
        coolTimeRing.color = Color.white;
        // Hidden here, and no branch below shows it again.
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

            // chk state
            ctr.ChkCoolTime();

            // resetCoolTimeBtn
            if (GameManager.Instance.StatMgr.cash > ctr.GetRequiredMana())
            {
                // With cash 5 and a required mana of 5, this test fails and the no-money colour is
                // used.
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
