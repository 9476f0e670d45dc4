/*
 * UI row for one goal. Init stores the goal index and loads its icon. Update then redraws the row
 * every frame from the goal object held by aimMgr and from the level stored in StatMgr.aimLv. When
 * the goal reports complete, the row is highlighted and the reward button is enabled, and clicking
 * it levels the goal up.
 */
using UnityEngine;
using UnityEngine.UI;

public class AimItem : MonoBehaviour
{
	public Image pic;
	public Text description;
	public Text rewardCnt;
	public Text processTxt;
	public Button rewardBtn;
	public Image bar;
	public Image rewardIcon1;
	public Image[] lvIcons;
	
	private uint idx;
	private AimBoard aimBoard;
	
	public void Init(uint i)
	{
		idx = i;
		pic.sprite = Resources.Load<Sprite>("Images/" + AimData.Pic[idx]);
	}
	
	void Update()
	{
		description.text = desc;
		ShowLevel();
		
		float process = aim.GetProcess();
		// A ratio above 1 shows an empty bar rather than a full one.
		bar.fillAmount = process > 1f ? 0f : process;
		
		// At the goal's level cap the button is hidden, and nothing here shows it again.
		if (level >= aim.GetLevelMax())
			rewardBtn.gameObject.SetActive(false);
		
		if (aim.IsComplete())
		{
			gameObject.GetComponent<Image>().color = Config.CLR_AFFORDABLE;
			rewardBtn.GetComponent<Image>().color = Color.white;
			rewardBtn.enabled = true;
			rewardCnt.text = aim.GetReward() + " 받기";
			processTxt.text = string.Empty;
			rewardIcon1.gameObject.SetActive(true);
		}
		else
		{
			gameObject.GetComponent<Image>().color = Color.white;
			rewardBtn.GetComponent<Image>().color = Config.CLR_NO_MONEY;
			rewardBtn.enabled = false;
			rewardCnt.text = string.Empty;
			processTxt.text = aim.GetProcessStr();
			rewardIcon1.gameObject.SetActive(false);
		}
	}
	
	void ShowLevel()
	{
		// Five slots are reset first, so lvIcons needs at least five entries. Then the first
		// GetLevelMax slots are shown and those below the level are lit. For example, level 2 of 5
		// gives slots 0–1 white and slots 2–4 dark.
		for (int i = 0; i < 5; i++)
		{
			lvIcons[i].color = Config.CLR_DARK;
			lvIcons[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < aim.GetLevelMax(); i++)
		{
			lvIcons[i].gameObject.SetActive(true);
			
			if (i < level)
				lvIcons[i].color = Color.white;
		}
	}
	
	public void OnClickReward()
	{
		if (aim.IsComplete())
			aim.LevelUp();
	}
	
	private uint level { get { return GameManager.Instance.StatMgr.aimLv[idx]; } }
	private string desc { get {
		string currentCond = aim.GetCondition().ToString("#,##0");
		// The level picks the column. For example, a condition of 50000 formats as 50,000.
		return AimData.Description[idx, level].Replace("#", currentCond);
	}}
	private IAimable aim { get { return GameManager.Instance.aimMgr.GetAim(idx); } }
}
