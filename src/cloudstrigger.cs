/*
 * Hides cloudtrigger in Awake and shows it the first time Spawner raises _Getclouds. The handler
 * then unsubscribes, and OnDestroy also unsubscribes if the event never came.
 */
using UnityEngine;

public class cloudstrigger : MonoBehaviour
{
    public GameObject cloudtrigger;
    private void Awake()
    {
        if(cloudtrigger != null)
        {
            cloudtrigger.SetActive(false);
            Spawner._Getclouds += cloudson;
        }
    }
    void cloudson()
    {
        if(cloudtrigger != null)
        {
            cloudtrigger.SetActive(true);
            Spawner._Getclouds -= cloudson;
        }
    }

    void OnDestroy()
    {
        Spawner._Getclouds -= cloudson;
    }
}
