/*
 * Keeps the whole object this sits on alive across scene loads.
 */
using UnityEngine;

public class dontdestroy : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}
