/*
 * Inspects objects entering this 2D trigger, testing that block is assigned and that the entering
 * object's tag is outside.
 */
using UnityEngine;

public class checkabovescreen : MonoBehaviour
{
    public GameObject block;
    public GameObject clouds;

    void OnTriggerEnter2D(Collider2D target)
    {
       if(block != null)
        {
            if (target.gameObject.tag == "outside")
            {
                if(clouds != null)
                {
                }
                
            }
        }
 
    }
}
