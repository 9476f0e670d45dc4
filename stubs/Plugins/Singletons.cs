// Stand-in for the mobile plugin bundle's singleton base (SA_Singleton): one instance per type,
// made on first use, that lives across scene loads.
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T current;

    public static T Instance
    {
        get
        {
            if (current == null)
            {
                current = new GameObject(typeof(T).Name).AddComponent<T>();
                DontDestroyOnLoad(current.gameObject);
            }
            return current;
        }
    }

    public static T instance { get { return Instance; } }
}
