/*
 * Notification badge: while enabled, a coroutine re-evaluates IsAvailable every 0.2 s and shows or
 * hides the icon. Subclasses supply the condition; the base returns false. Start hides the icon,
 * and the coroutine is stopped on disable.
 */
using UnityEngine;
using System.Collections;

public class Nmark : MonoBehaviour {
    
    public GameObject icon;
    Coroutine co;

    void Start()
    {
        icon.SetActive(false);
    }

    void OnEnable()
    {
        co = StartCoroutine(UpdateScreen());
    }
	
	void OnDisable()
    {
        if (co != null) StopCoroutine(co);
    }
    IEnumerator UpdateScreen()
    {
        while(true){
            // Waits before the first check, so the icon can lag up to 0.2 s after enabling.
            yield return new WaitForSeconds(0.2f);
            if (IsAvailable()) {
                icon.SetActive(true); 
			}else
			{
				icon.SetActive(false); 
			}
        }
    }
    
    protected virtual bool IsAvailable()
    {
        return false;
    }
}
