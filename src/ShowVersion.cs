/*
 * After a one-second delay, writes "Ver. " plus the game version into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowVersion : MonoBehaviour {
    // Start.
    void Start() {
        Invoke("ShowTxt", 1f);
    }

    void ShowTxt() {
        gameObject.GetComponent<Text>().text = "Ver. " + GameManager.Instance.version;
    }
}
