/*
 * Keeps an object hidden until Spawner raises its plant event, then shows it and unsubscribes; if
 * the object is unset nothing subscribes, and OnDestroy unsubscribes so the event stops reaching a
 * destroyed component.
 */
using UnityEngine;

public class planttrigger : MonoBehaviour
{
    public GameObject plantstrigger;


    void Awake()
    {
        if (plantstrigger != null)
        {

            plantstrigger.SetActive(false);
            Spawner._Plant += Plantson;
          
        }
    }


    void Plantson()
    {

        if (plantstrigger != null)
        {

            plantstrigger.SetActive(true);
            Spawner._Plant -= Plantson;
        }
    }

    void OnDestroy()
    {
        Spawner._Plant -= Plantson;
    }
}
