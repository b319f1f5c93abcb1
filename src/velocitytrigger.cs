/*
 * Keeps an object hidden until Spawner raises its velocity event, then shows it and unsubscribes;
 * if the object is unset nothing subscribes, and OnDestroy unsubscribes so the event stops
 * reaching a destroyed component.
 */
using UnityEngine;

public class velocitytrigger : MonoBehaviour
{

    public GameObject veltrigger;


    void Awake()
    {
        if (veltrigger != null)
        {

            veltrigger.SetActive(false);
            Spawner._velocity += velocityon;
          
        }
    }


    void velocityon()
    {

        if (veltrigger != null)
        {

            veltrigger.SetActive(true);
            Spawner._velocity -= velocityon;
        }
    }

    void OnDestroy()
    {
        Spawner._velocity -= velocityon;
    }
}
