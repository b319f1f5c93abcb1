/*
 * Hides grashtrigger in Awake and shows it the first time Spawner raises _callgrashop. The handler
 * then unsubscribes, and OnDestroy also unsubscribes if the event never came.
 */
using UnityEngine;

public class grashop : MonoBehaviour
{
    public GameObject grashtrigger;
    private void Awake()
    {
        if(grashtrigger != null)
        {
            grashtrigger.SetActive(false);
            Spawner._callgrashop += grashopon;
        }
    }
    void grashopon()
    {
        if (grashtrigger != null)
        {
            grashtrigger.SetActive(true);
            Spawner._callgrashop -= grashopon;
        }
    }

    void OnDestroy()
    {
        Spawner._callgrashop -= grashopon;
    }
}
