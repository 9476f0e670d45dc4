using UnityEngine;
using UnityEngine.UI;

public class LockBtn : MonoBehaviour
{

    public GameObject locked;

    void Update()
    {
        // The lock overlay is shown when IsLocked is true and hidden otherwise.
        if (IsLocked())
        {
            locked.SetActive(true);
        }
        else
        {
            locked.SetActive(false);
        }
    }

    protected virtual bool IsLocked()
    {
        return false;
    }

}
