/*
 * Options panel that sends each button to a sub-window or a manager call. Cards, cloud save and
 * sound open as sub-windows through ObjMgr.ShowMessage with a prefab id. Ranking, achievements,
 * aims, rating, Facebook and contact call GameManager members directly. On start it fills the
 * version label and can reveal the debug button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Option : MonoBehaviour {

    public Text version;

    public GameObject DebugModeBtn;

	void Start () {
        // With a version of 1.2 the label reads "(v1.2)".
        version.text = string.Format("(v{0})", GameManager.Instance.version);

        // The button is only ever switched on here; outside debug mode it keeps whatever active
        // state the scene gives it.
        if (GameManager.Instance.DebugMode.IS_DEBUG_MODE)
        {
            DebugModeBtn.gameObject.SetActive(true);
        }
    }

    public void OnClickDebugBtn()
    {
        GameManager.Instance.DebugMode.Show();
    }

    public void OnClickClose() {
        Destroy(gameObject);
    }

    public void OnClickCard()
    {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Cards);
    }


    public void OnClickSave() {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CloudSave);
    }
    
    public void OnClickSound()
    {
        GameManager.Instance.ObjMgr.ShowMessage(PrefebList.Sounds);
    }

    public void OnClickRanking() {

        GameManager.Instance.leaderboard.OnButtonClick();
    }

    public void OnClickAchievement() {

        GameManager.Instance.achievements.OnButtonClick();

    }

    public void OnClickAims() {
        GameManager.Instance.aimMgr.OnButtonClick();
    }

    public void OnClickRating() {
        GameManager.Instance.StatMgr.GoRateOnly();
    }

    public void OnClickFacebook() {
        GameManager.Instance.StatMgr.GoFacebookOnly();
    }

    public void OnClickContact()
    {
        GameManager.Instance.StatMgr.ContactMe();
    }

}
