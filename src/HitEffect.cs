/*
 * Spawns a HitDamage prefab under this transform to show a hit, truncating the float damage to
 * uint, so 12.9 displays as 12.
 */
using UnityEngine;

public class HitEffect : MonoBehaviour
{
    public void Play(float dmg)
    {
        GameObject g = (GameObject)Instantiate(Resources.Load("Prefebs/HitDamage"));
        g.transform.SetParent(transform, false);
        g.GetComponent<HitDamage>().Play((uint)dmg);
    }
}
