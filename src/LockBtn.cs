using UnityEngine;
using UnityEngine.UI;

public class LockBtn : MonoBehaviour
{

    public GameObject locked;

    void Update()
    {
        // The lock overlay is hidden when IsLocked is true and shown otherwise.
        if (IsLocked())
        {
            locked.SetActive(false);
        }
        else
        {
            locked.SetActive(true);
        }
    }

    protected virtual bool IsLocked()
    {
        return false;
    }

}
