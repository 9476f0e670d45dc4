/*
 * Save window whose only behaviour is destroying itself when closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionWin_Save : MonoBehaviour {

    public void OnClickClose()
    {
        Destroy(this.gameObject);
    }

}
