/*
 * Controls stage progress, stored in StatMgr.stage. Every stage divisible by ten is a boss stage.
 * Reload resets the monster and sets the background, HP bar colour, timer bar and boss buttons. A
 * boss stage stays paused until StartBossBattle. PrevStage enters boss-fail mode, which shows the
 * retry button, and GoStage clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stage : MonoBehaviour {

	public uint stage {
		get { return GameManager.Instance.StatMgr.stage; }
		set { GameManager.Instance.StatMgr.stage = value; }
	}

	public BossAppearEffect bossAppear;
	public BossFailedEffect bossFailed;
	public HpBar hpBar;
	public UnityEngine.UI.Button bossInBtn;
	public UnityEngine.UI.Button bossOutBtn;
	public Bg bg;
	private bool IsStartBoost;

	void Start () {
		Debug.Log("Stage start!");
        if (GameManager.Instance.StatMgr.isBossFailMode) {
			bossInBtn.gameObject.SetActive(true);
		}
	}

	public void Init () {
		Reload();
	}

	public void NextStage() {
		stage++;
		Reload();
		GameManager.Instance.milestoneMgr.ChkStage();
	}
	
	public void PrevStage() {
		GameManager.Instance.StatMgr.isBossFailMode = true;
		bossInBtn.gameObject.SetActive(true);
		stage--;
		Reload();
	}

	public void Restart(bool booster = false) {
		// The booster flag is kept until the next StartBossBattle, which uses it once and clears
		// it.
		IsStartBoost = booster;
		Reload();
	}

	public void FailBoss() {
		bossOutBtn.gameObject.SetActive(false);
		// The game is paused before the failure panel is shown, so combat stops behind it.
		GameManager.Instance.pause = true;
		bossFailed.Show();
	}

	public void GoStage(uint stage) {
		GameManager.Instance.StatMgr.isBossFailMode = false;
		GameManager.Instance.StatMgr.stage = stage;
		Reload();
	}

	void Reload() {
        GameManager.Instance.monster.Reset();

		if (IsBossStage()) {
			// Taking the boss index modulo 10 and adding 1 gives backgrounds 1 to 10, repeating
			// every ten bosses. For example, index 12 gives 3.
			uint bgIdx = GameManager.Instance.StageMgr.GetBossIndex() % 10 + 1;
			bg.SetBG(bgIdx);
			bossInBtn.gameObject.SetActive(false);
			bossAppear.Show();
			hpBar.SetBossColor();
			GameManager.Instance.monster.timerBar.Show();
			GameManager.Instance.pause = true;
		} else {
			bg.SetBG(BGList.NORMAL);
			hpBar.SetNormalColor();
			bossOutBtn.gameObject.SetActive(false);
			GameManager.Instance.monster.timerBar.Hide();
			GameManager.Instance.pause = false;
		}
	}

	public void StartBossBattle() {
		GameManager.Instance.pause = false;
		GameManager.Instance.monster.timerBar.StartTimer();
		bossOutBtn.gameObject.SetActive(true);
		if (IsStartBoost) {
            IsStartBoost = false;
			GameManager.Instance.monster.AttackByStartingBooster();
		}
	}

	public bool IsBossStage() {
		// Stage 0 also counts as a boss stage, since 0 % 10 is 0.
		return (stage % 10) ==0 ? true : false;
	}

	public bool IsSuperBossStage() {
		return (stage % 100) ==0 ? true : false;
	}

	public uint GetBossIndex() {
		// Stage 25 gives 1, and stages 10 to 19 give 0, the same as stages below 10.
		if (stage < 10) {
			return 0;
		} else {
			return (stage / 10) - 1;
		}
	}

	public uint GetSuperBossIndex() {
		if (stage < 100) {
			return 0;
		} else {
			return (stage / 100) - 1;
		}
	}
}
