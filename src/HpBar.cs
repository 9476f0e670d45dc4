/*
 * Displays the monster's health by polling GameManager's monster every 0.2 s rather than every
 * frame, writing the hp text and the fill ratio; other code sets the boss and normal colours.
 */
using System.Collections;
using UnityEngine;

public class HpBar : MonoBehaviour 
{
	public UnityEngine.UI.Image innerBar = null;
	public UnityEngine.UI.Text hpTxt = null;

	private MonsterManager monster{
		get{
			return GameManager.Instance.monster;
		}
	}

	public HpBar()
	{
	}

	public void Start () {
		StartCoroutine(UpdateFunc());
	}

	private IEnumerator UpdateFunc(){
		while(true){
			UpdateScreen ();
			yield return new WaitForSeconds (0.2f);
		}
	}

	public void SetBossColor(){
		innerBar.color = Config.CLR_AFFORDABLE;
	}
	public void SetNormalColor(){
		innerBar.color = Config.CLR_HPBAR;
	}

	private void UpdateScreen(){
		hpTxt.text = CurrencyConverter.GetStr(monster.hp) + " / " + CurrencyConverter.GetStr(monster.hp_max);
		// The ratio fills the bar proportionally; for example, 250 of 1000 gives a fillAmount of
		// 0.25, and zero hp gives 0 directly.
		innerBar.fillAmount = monster.hp == 0 ? 0 : monster.hp / monster.hp_max;
	}
}
