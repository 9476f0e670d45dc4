/*
 * Plays clips through four AudioSources and applies the saved on/off settings. Tap sounds, general
 * sounds, effects and looping music each have their own source. At Start, opt_sound_2 and
 * opt_sound_3 from the stat manager select sound and music on (0) or off (1), and then the basic
 * track starts. SoundInfo, EffectInfo and MusicInfo hold indices into the clip arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {
	/// <summary>
	/// These are the volumes used when a channel is on. The properties below return 0 when it is
	/// off.
	/// </summary>
	static float __VOLUME_SOUND_INIT	= 0.6f;
	static float __VOLUME_MUSIC_INIT	= 1f;
	public Button soundBtn;
	public AudioSource soundAudio;
	public AudioSource musicAudio;
	public AudioSource tapSoundAudio;
	public AudioSource effectAudio;
	public AudioClip[] sound;
	public AudioClip[] music;
	public AudioClip[] effect;
	private bool IsSoundOff;
	private bool IsMusicOff;

	float soundVolume { get { if (IsSoundOff) return 0; else return __VOLUME_SOUND_INIT; } }
	float musicVolume { get { if (IsMusicOff) return 0; else return __VOLUME_MUSIC_INIT; } }

	void Start () {
        ChkInitVolume();
        PlayBasicBGM();
	}

    void ChkInitVolume() {
        // A value other than 0 or 1 calls neither method, so the AudioSource volumes stay as set
        // on the sources.
        if (GameManager.Instance.StatMgr.opt_sound_2 == 0) {
            SoundOn();
        } else if (GameManager.Instance.StatMgr.opt_sound_2 == 1) {
            SoundOff();
        }

        if (GameManager.Instance.StatMgr.opt_sound_3 == 0) {
            MusicOn();
        } else if (GameManager.Instance.StatMgr.opt_sound_3 == 1) {
            MusicOff();
        }
    }

	public void SoundPlay(int num) {
		soundAudio.clip = sound[num];
		soundAudio.Play();
	}
	
	public void Tap() {
		// Taps use their own source, so they do not cut off a clip playing on soundAudio.
		tapSoundAudio.clip = sound[SoundInfo.TAP];
		tapSoundAudio.Play();
	}
	
	public void PlayBasicBGM() {
		PlayBGM(MusicInfo.BASIC);
	}

	public void PlayBGM(int num) {
		musicAudio.clip = music[num];
		musicAudio.loop = true;
		// Volume is set again on every track change, so a muted state carries over to the new
		// track.
		musicAudio.volume = musicVolume;
		musicAudio.Play();
	}

	public void PlayEffect(int num) {
		effectAudio.clip = effect[num];
		effectAudio.Play();
	}

	public void SoundOn() {
		IsSoundOff = false;
		tapSoundAudio.volume = effectAudio.volume = soundAudio.volume = soundVolume;
	}

	public void SoundOff() {
		IsSoundOff = true;
		tapSoundAudio.volume = effectAudio.volume = soundAudio.volume = 0f;
	}

	public void MusicOn() {
		IsMusicOff = false;
		musicAudio.volume = musicVolume;
	}

	public void MusicOff() {
		IsMusicOff = true;
		musicAudio.volume = 0f;
	}
}

public class SoundInfo {
	public static int LAUGH_START_IDX	= 0;
	/// <summary>
	/// Laughs take indices 0 to 7, which makes COIN 8, TAP 9 and BIG_LAUGH 10. The sound array
	/// therefore needs at least 11 clips.
	/// </summary>
	public static int LAUGH_END_IDX		= 7;
	public static int COIN				= LAUGH_END_IDX + 1;
	public static int TAP				= COIN + 1;
	public static int BIG_LAUGH			= TAP + 1;
}

public class EffectInfo {
	public static int SHUTTER		= 1;
	public static int BIG_LAUGH		= 0;
}

public class MusicInfo {
	public static int BASIC		= 0;
	/// <summary>
	/// Tracks are BASIC 0, KONG 1, ASSET_ROOM 2 and PIG 3 in the music array.
	/// </summary>
	public static int KONG		= BASIC+1;
	public static int ASSET_ROOM= BASIC+2;
	public static int PIG		= BASIC+3;	
}
