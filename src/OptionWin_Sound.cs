/*
 * Sound options window for three settings stored on StatMgr: laugh type, sound and music. Each
 * setting is shown as a pair of buttons, with the selected one tinted CLR_YELLOW and the other
 * CLR_NORMAL. Start paints the buttons from the stored values. Each click repaints its pair,
 * switches the live audio through soundMgr where there is a call for it, stores the new value and
 * saves at once. The laugh choice is only stored and repainted here, with no soundMgr call.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionWin_Sound : MonoBehaviour {

    public Button laughType2;
    public Button laughType3;
    public Button soundOn;
    public Button soundOff;
    public Button musicOn;
    public Button musicOff;

    /// <summary>
    /// Only repaints the buttons; no soundMgr call is made here.
    /// </summary>
    void Start()
    {
        // opt_sound_1 is 1 for laugh type 2 and 2 for laugh type 3; any other value leaves both
        // buttons as the scene colours them.
        if (GameManager.Instance.StatMgr.opt_sound_1 == 1)
            TurnOn_laugh_2();
        else if (GameManager.Instance.StatMgr.opt_sound_1 == 2)
            TurnOn_laugh_3();

        // For sound and for music, 0 means on and 1 means off, matching what the click handlers
        // store.
        if (GameManager.Instance.StatMgr.opt_sound_2 == 0)
            TurnOn_sound_1();
        else if (GameManager.Instance.StatMgr.opt_sound_2 == 1)
            TurnOn_sound_2();

        if (GameManager.Instance.StatMgr.opt_sound_3 == 0)
            TurnOn_music_1();
        else if (GameManager.Instance.StatMgr.opt_sound_3 == 1)
            TurnOn_music_2();
    }

    public void OnClickClose()
    {
        Destroy(gameObject);
    }

    public void OnClickLaugh2()
    {
        TurnOn_laugh_2();

        // value save
        GameManager.Instance.StatMgr.opt_sound_1 = 1;
        // Saving right after the change keeps the choice without needing another save before the
        // window closes.
        GameManager.Instance.StatMgr.Save();
    }

    public void OnClickLaugh3()
    {
        TurnOn_laugh_3();

        // value save
        GameManager.Instance.StatMgr.opt_sound_1 = 2;
        GameManager.Instance.StatMgr.Save();
    }

    void TurnOn_laugh_1()
    {
        laughType2.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
        laughType3.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
    }

    void TurnOn_laugh_2()
    {
        laughType2.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
        laughType3.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
    }

    void TurnOn_laugh_3()
    {
        laughType2.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
        laughType3.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
    }

    public void OnClickSoundOn()
    {
        TurnOn_sound_1();
        // Switches the live audio; the 0 stored below is what Start reads back the next time the
        // window opens.
        GameManager.Instance.soundMgr.SoundOn();

        // value save
        GameManager.Instance.StatMgr.opt_sound_2 = 0;
        GameManager.Instance.StatMgr.Save();
    }

    public void OnClickSoundOff()
    {
        TurnOn_sound_2();
        GameManager.Instance.soundMgr.SoundOff();

        // value save
        GameManager.Instance.StatMgr.opt_sound_2 = 1;
        GameManager.Instance.StatMgr.Save();
    }

    /// <summary>
    /// Paints sound as on; TurnOn_sound_2 is its mirror for off, and the music pair works the same
    /// way.
    /// </summary>
    void TurnOn_sound_1()
    {
        soundOn.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
        soundOff.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
    }

    void TurnOn_sound_2()
    {
        soundOn.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
        soundOff.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
    }

    public void OnClickMusicOn()
    {
        TurnOn_music_1();
        GameManager.Instance.soundMgr.MusicOn();

        // value save
        GameManager.Instance.StatMgr.opt_sound_3 = 0;
        GameManager.Instance.StatMgr.Save();
    }

    public void OnClickMusicOff()
    {
        TurnOn_music_2();
        GameManager.Instance.soundMgr.MusicOff();

        // value save
        GameManager.Instance.StatMgr.opt_sound_3 = 1;
        GameManager.Instance.StatMgr.Save();
    }

    void TurnOn_music_1()
    {
        musicOn.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
        musicOff.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
    }

    void TurnOn_music_2()
    {
        musicOn.gameObject.GetComponent<Image>().color = Config.CLR_NORMAL;
        musicOff.gameObject.GetComponent<Image>().color = Config.CLR_YELLOW;
    }

}
