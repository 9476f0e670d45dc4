/*
 * Finds and closes the open message window below this object. Prefab windows under prefebContainer
 * are destroyed; other windows are scene children and are only deactivated. HasActiveWin caches
 * both lookups in fields, and CloseActiveWin calls it first and then uses those cached results,
 * preferring the prefab window.
 */
using UnityEngine;

public class Messages : MonoBehaviour
{
	public GameObject prefebContainer;
	GameObject activePrefebWin;
    GameObject activeWin;

	/// <summary>
	/// Closes the active window.
	/// </summary>
	/// <returns>If returns true, any windows are closing. Or returns false, none open windows.</returns>
	public bool CloseActiveWin(){
		// Must run first, because it refreshes activePrefebWin and activeWin, which are read
		// below.
		bool isClosed = HasActiveWin();
		if (activePrefebWin != null){
			Destroy(activePrefebWin);
		} else if (activeWin != null){
            activeWin.SetActive(false);
        }
		return isClosed;
	}

	public bool HasActiveWin(){
		activePrefebWin = GetActivePrefebWin();
        activeWin = GetActiveWin();
        if (activePrefebWin != null || activeWin != null) return true;
		return false;
	}

    GameObject GetActiveWin()
    {
        // GetComponentsInChildren walks all descendants in hierarchy order, this object included.
        // Children of the container are not skipped here, which is why CloseActiveWin handles the
        // prefab window first.
        Transform[] childs = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform child in childs)
        {
            if (child.gameObject == this.gameObject)
            {
                continue;
            }
            else if (child.gameObject == this.prefebContainer)
            {
                continue;
            }
            else if (child.gameObject.activeSelf)
            {
                return child.gameObject;
            }
        }
        return null;
    }

	GameObject GetActivePrefebWin(){
		// The first active descendant of the container other than the container itself, in
		// hierarchy order.
		Transform[] childs = prefebContainer.GetComponentsInChildren<Transform>();
		foreach (Transform child in childs){
			if(child.gameObject == this.prefebContainer){
				continue;
			}else if(child.gameObject.activeSelf){
				return child.gameObject;
			}
		}
		return null;      
	}

}
