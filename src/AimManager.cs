/*
 * Creates one goal object per AimData icon and hands them out by index. aimList is filled only in
 * Start, so GetAim needs Start to have run.
 */
using UnityEngine;

public class AimManager : MonoBehaviour
{
	public IAimable[] aimList;
	
	void Start()
	{
		// The length follows AimData.Pic, which has eight entries and matches the eight
		// assignments below.
		aimList = new IAimable[AimData.Pic.Length];
		aimList[0] = new Aim_Stage(0);
		aimList[1] = new Aim_TabDamage(1);
		aimList[2] = new Aim_AlbaDamage(2);
		aimList[3] = new Aim_HeroLevel(3);
		aimList[4] = new Aim_Rebirth(4);
		aimList[5] = new Aim_RSkillLevel1(5);
		aimList[6] = new Aim_RSkillLevel2(6);
		aimList[7] = new Aim_RSkillLevel3(7);
	}
	
	public IAimable GetAim(uint idx) { return aimList[idx]; }
	
	public void OnButtonClick()
	{
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.AimBoard);
	}
}
