/*
 * Builds the achievement list with one AimItem prefab per AimData.Pic entry. It also recomputes
 * the completed-levels counter every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AimBoard : MonoBehaviour {

  public Text count;
  public GameObject scroll;

  void Start () {
    for (uint i=0; i<AimData.Pic.Length; i++) {
      GameObject obj = (GameObject)Instantiate(Resources.Load("Prefebs/Aims/AimItem"));
      obj.transform.SetParent(scroll.transform, false);

      // 配置
      obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y - (100 * i), obj.transform.localPosition.z);

      // 名前
      obj.name = "AimItem" + i;
      obj.GetComponent<AimItem>().Init(i);
    }
  }

  public void ShowCount () {
    uint levelCount = 0;
    uint maxLevelCount = AimData.GetTotalLevel();
    for (uint i=0; i<AimData.Pic.Length; i++) {
      levelCount += GameManager.Instance.StatMgr.aimLv[i];
    }

    // Shows the summed levels over AimData.GetTotalLevel, for example 7/30.
    count.text = levelCount + "/" + maxLevelCount;
  }

  void Update () 
    {
      ShowCount();
    }

  public void OnClickClose()
  {
    Destroy(gameObject);
  }
}
