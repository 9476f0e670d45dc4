using UnityEngine;

/// <summary>
/// The pause is held every frame while a window exists and released when it is destroyed.
/// </summary>
public class MsgWin : MonoBehaviour
{
	void Update ()
	{ 
		//돌아가는 모든 게임 일시 정지
		GameManager.Instance.pause = true;
	}
	
	void OnDestroy(){ 
		//돌아가는 모든 게임 재개
		GameManager.Instance.pause = false;
	}
	
	public void OnClickCancel(){
		Destroy(gameObject);
	}

}
