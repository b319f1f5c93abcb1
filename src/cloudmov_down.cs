/*
 * Places b_cloud at a fixed start point. Once fly raises _beautycloud, it slides the cloud down 10
 * units per second until it passes y = -100.
 */
using UnityEngine;

public class cloudmov_down : MonoBehaviour
{
    public GameObject b_cloud;
    public bool cloudsdown_check;
    private void Awake()
    {
        // This runs in Awake with no null check, so b_cloud must be assigned.
        b_cloud.transform.position = new Vector3(-1.4f, -52, -32);
        fly._beautycloud += cloudsdown;
       
    }

    // Update is called once per frame
    void Update()
    {
        if (b_cloud != null && cloudsdown_check)
        {
            if (b_cloud.transform.position.y > -100)
            {
                b_cloud.transform.Translate(Vector2.down * Time.deltaTime * 10f);
            }
           
        }
      
        
    }

    void cloudsdown()
    {
        cloudsdown_check = true;
        // fly raises the event for every touch in every frame, so the handler unsubscribes after
        // the first raise.
        fly._beautycloud -= cloudsdown;
    }

}
