/*
 * Spawns effect prefabs under this transform: a floating text effect, a coroutine-paced burst of
 * coins, and single coins. Single drops are thinned by a counter so that only every
 * SINGLE_COIN_RATE-th call makes a coin.
 */
using UnityEngine;
using System.Collections;

public class Effect : MonoBehaviour
{
    public static int SINGLE_COIN_RATE = 1;

    public void Play_lol()
    {
        GameObject g = (GameObject)Instantiate(Resources.Load("Prefebs/LolEffect"));
        // Passing false keeps the prefab's local position and scale relative to this transform.
        g.transform.SetParent(transform, false);
        g.GetComponent<LolEffect>().Play();
    }

    public void Play_moneyDrop()
    {
        StartCoroutine(UpdateFunc());
    }

    private uint singleDropCnt = 0;

    /// <summary>
    /// With a rate of 3, calls 1 and 2 spawn nothing, and call 3 spawns a coin and resets the
    /// count; at rate 1 every call spawns.
    /// </summary>
    public void Drop_singleMoney()
    {
        singleDropCnt++;

        if (singleDropCnt % SINGLE_COIN_RATE == 0)
        {
            singleDropCnt = 0;
            Make_moneyDrop(true);
        }
    }

    IEnumerator UpdateFunc()
    {
        // GetTotalCoin is re-read on each pass, and coins are spaced by a random gap of 0.01 to
        // 0.1 s.
        for (int i = 0; i < GameManager.Instance.monster.GetTotalCoin(); i++)
        {
            Make_moneyDrop();


            yield return new WaitForSeconds(UnityEngine.Random.Range(0.01f, 0.1f));
        }
        StopCoroutine(UpdateFunc());
    }

    void Make_moneyDrop(bool isSingleDrop = false)
    {
		GameObject g = (GameObject)Instantiate(Resources.Load("Prefebs/MoneyEffect"));
		g.transform.SetParent(transform, false);
        g.GetComponent<MoneyEffect>().Play(isSingleDrop);
    }
}
