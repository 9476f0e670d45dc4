/*
 * Fills a skill panel once at Start with the icon, name and description indexed by idx.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillArea : MonoBehaviour {

	public Image pic;
	public Text title;
	public Text desc;

	public uint idx;

	private void Start()
	{
		pic.sprite = Resources.Load<Sprite>("Images/SkillAreaIcon/"+idx);

		title.text = Config.ACTIVE_SKILL_NAMES[idx];
		desc.text = Config.ACTIVE_SKILL_DESC[idx];
	}
}
