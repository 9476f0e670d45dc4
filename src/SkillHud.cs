/*
 * Shows the player's cash as the mana count, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillHud : MonoBehaviour {

	public Text manaCnt;

	private void Update()
	{
		manaCnt.text = GameManager.Instance.StatMgr.cash.ToString();
	}
}
