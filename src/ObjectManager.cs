/*
 * Instantiates message prefabs from Resources under "Prefebs/" plus a code. The one-argument
 * overload parents them under Messages' prefebContainer, where the back key finds and destroys
 * them. The two-argument overload activates the given target and parents the window there.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour
{
    Messages messages
    {
        // Looked up by tag on every access; needs an object tagged "Messages" that has a Messages
        // component.
        get { return GameObject.FindWithTag("Messages").gameObject.GetComponent<Messages>(); }
    }

    void Start()
    {
        Debug.Log("initialize ObjectManager...");
    }

    public GameObject ShowMessage(string code)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
        // Passing false keeps the prefab's local layout instead of preserving its world position.
        obj.transform.SetParent(messages.prefebContainer.transform, false);
        return obj;
    }

    public GameObject ShowMessage(string code, GameObject target)
    {
        // Activated first so the new child shows inside a visible parent.
        target.SetActive(true);
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
        obj.transform.SetParent(target.transform, false);
        return obj;
    }

    public void ShowCardMessage(string cardSetName)
    { 
        GameObject cardMsg = GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CardMessage);
        cardMsg.GetComponent<CardMessage>().Show(cardSetName);
    }
}
