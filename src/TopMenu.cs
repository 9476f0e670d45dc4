/*
 * Refreshes the top bar's stage, gold, gold-per-click and gold-per-second labels from the shared
 * stat manager every 0.2 seconds. Amounts go through CurrencyConverter.GetStr, which caps them at
 * three units.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TopMenu : MonoBehaviour {
    public Text stageTxt;
    public Text goldTxt;
    public Text gpcTxt;
    public Text gpsTxt;

    // Start.
    void Start() {
        StartCoroutine("UpdateFunc");
    }

    // Update method.
    IEnumerator UpdateFunc() {
        // The loop never exits on its own. It redraws once at Start and then again every 0.2
        // seconds.
        while (true) {
            UpdateScreen();
            yield return new WaitForSeconds(0.2f);
        }
    }

    public void UpdateScreen() {
        // Update stage.
        stageTxt.text = GameManager.Instance.StatMgr.stage + "F";
        // Update gold.
        goldTxt.text = CurrencyConverter.GetStr(GameManager.Instance.StatMgr.gold);
        // Update gold per click.
        gpcTxt.text = CurrencyConverter.GetStr(GameManager.Instance.StatMgr.gpc);
        // Update gold per second.
        gpsTxt.text = CurrencyConverter.GetStr(GameManager.Instance.StatMgr.gps);
    }
}
