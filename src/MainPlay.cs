/*
 * Tap handler that makes the hero attack unless the game is paused.
 */
using UnityEngine;

public class MainPlay : MonoBehaviour {
    
    public void Clicked()
    {
        if (!GameManager.Instance.pause)
        {
            GameManager.Instance.hero.Attack();
        }
    }
	
}
