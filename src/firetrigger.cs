/*
 * Hides firtrigger in Awake and shows it the first time Spawner raises _Fire. The handler then
 * unsubscribes, and OnDestroy also unsubscribes if the event never came.
 */
using UnityEngine;

public class firetrigger : MonoBehaviour
{
    public GameObject firtrigger;
    private void Awake()
    {
        if(firtrigger != null)
        {
            firtrigger.SetActive(false);
            Spawner._Fire += fireson;
        }
    }
    void fireson()
    {
        if (firtrigger != null)
        {
            firtrigger.SetActive(true);
            Spawner._Fire -= fireson;
        }
    }

    void OnDestroy()
    {
        Spawner._Fire -= fireson;
    }
}
