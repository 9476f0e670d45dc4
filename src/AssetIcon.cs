/*
 * Shows an asset's icon only while AssetManager reports it bought, checking every frame. The
 * sprite is loaded once, by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssetIcon : MonoBehaviour
{
	public Image pic;
	
	public uint index;
	
	private string picPath { get { return "Images/AssetIcon/"; } }
	
	void Start()
	{
		pic.sprite = Resources.Load<Sprite>(picPath + index);
	}
	
	void Update()
	{
		// Polling each frame picks up buys and sells made from other screens.
		if (GameManager.Instance.AssetMgr.IsAlreadyBuy(index))
			pic.gameObject.SetActive(true);
		else
			pic.gameObject.SetActive(false);
	}
}
