/*
 * Hides candiobj in Awake and shows it the first time Spawner raises _candicall. The handler then
 * unsubscribes, and OnDestroy also unsubscribes if the event never came.
 */
using UnityEngine;

public class candi : MonoBehaviour
{
    public GameObject candiobj;
    private void Awake()
    {
        if(candiobj != null)
        {
            candiobj.SetActive(false);
            Spawner._candicall += candison;

        }
    }
    void candison()
    {
        if (candiobj != null)
        {
            candiobj.SetActive(true);
            Spawner._candicall -= candison;
        } 
    }

    void OnDestroy()
    {
        Spawner._candicall -= candison;
    }
}
