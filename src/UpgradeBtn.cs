/*
 * Drives one upgrade row made of a level title, a gold-per-second figure, an upgrade price and a
 * hire mask that stays up while the level is 0. Subclasses override the virtual hooks to supply
 * names, costs and actions; the base versions give zero costs and do nothing. While the row is
 * enabled, a 0.2-second coroutine redraws it, and a successful click redraws it at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UpgradeBtn : MonoBehaviour {
    public Text title;
    public Text desc;   // Current GPS's descriptor.
    public Text buttonDesc;
    public Image pic;

    public GameObject locked;
    // If lv = 0, found hire mask.
    public GameObject hireLock;
    public Image hireLockPic;
    public Text hireDesc;   // Hire's descriptor.
    public Text hirePrice;

    // Id for commodity.
    public uint index;

    // Update screen coroutine.
    Coroutine co;

    // View statManager.
    protected StatManager stat { get { return GameManager.Instance.StatMgr; } } 
    /// <summary>
    /// Both this name and the level read shared tables by index, so index must be in range for
    /// Config.ALBA_NAMES and stat.albaLv.
    /// </summary>
    protected virtual string targetName {
        get { return Config.ALBA_NAMES[index]; }
    }
    protected virtual uint lv {
        get { return stat.albaLv[index]; }
    }

    protected virtual string GetTitle() {     // Template title.
        return targetName + " Lv " + lv;
    }
    protected virtual string GetDesc() {      // Template descriptor.
        return CurrencyConverter.GetStr(stat.bm.GetAlbaGPS(index)); 
    }
    protected virtual string picPath { get { return "Images/AlbaIcon/"; } }
    /// <summary>
    /// With the base GetUpgradeCost of 0, any non-negative gold counts as affordable.
    /// </summary>
    protected virtual bool isAffordable { get { return stat.gold >= GetUpgradeCost(); } }

    // Start.
    void Start() {
        // For index 3 this loads Images/AlbaIcon/3, and the row and its hire mask share the
        // sprite.
        Sprite sprite = Resources.Load<Sprite>(picPath + index);
        pic.sprite = sprite;
        hireLockPic.sprite = sprite;
        hireDesc.text = targetName + " Hire";

        // Hire price.
        hirePrice.text = CurrencyConverter.GetStr(GetHireCost());

        // hirePrice is written only here, so later redraws don't update it.
        if (lv > 0) {
            hireLock.SetActive(false);
        }

        UpdateScreen();
    }

    /// <summary>
    /// Unity calls OnEnable before Start on first activation, so this redraw runs before the sprite
    /// and hire texts are set.
    /// </summary>
    void OnEnable() {
        UpdateScreen();
        co = StartCoroutine(UpdateFunc());
    }

    void OnDisable() {
        if (co != null) {
            StopCoroutine(co);
        }
    }

    // Update method.
    IEnumerator UpdateFunc() {
        while (true) {
            UpdateScreen();

            yield return new WaitForSeconds(0.2f);
        }
    }

    protected void UpdateScreen() {
        // A locked row skips all text and color updates. The base class never locks.
        if (IsLocked())
            return;

        title.text = GetTitle();
        desc.text = GetDesc();
        buttonDesc.text = GetUpgradeBtnTxt();

        // Set color.
        if (isAffordable) {
            GetComponent<Image>().color = Config.CLR_AFFORDABLE;
        }
        else {
            GetComponent<Image>().color = Config.CLR_NO_MONEY;
        }

        // Hire lock color.
        if (stat.gold >= GetHireCost()) {
            hireLock.GetComponent<Image>().color = Config.CLR_AVAILABLE;
        }
        else {
            hireLock.GetComponent<Image>().color = Config.CLR_NO_MONEY;
        }
    }
    protected virtual bool IsLocked() { return false; }

    protected virtual float GetUpgradeCost() {
        return 0;
    }

    protected virtual string GetUpgradeBtnTxt() {
        return CurrencyConverter.GetStr(GetUpgradeCost());
    }

    protected virtual float GetHireCost() {
        return 0;
    }

    protected virtual bool DoUpgrade() { return false; }
    protected virtual bool DoHire() { return false; }

    /// <summary>
    /// The row redraws only when DoUpgrade returns true, and the base always returns false.
    /// </summary>
    public void OnClickUpgrade() {
        if (DoUpgrade()) {
            UpdateScreen();
        }
    }
    public void OnClickHire() {
        // On success the mask is hidden, this row redraws, and GameManager.Instance.monster.albas
        // redraws as well.
        if (DoHire()) {
            // Unlock.
            hireLock.SetActive(false);
            UpdateScreen();
            GameManager.Instance.monster.albas.UpdateScreen();
        }
    }
}
