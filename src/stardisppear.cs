/*
 * Returns the star to the PoolBoss pool when a Player or Col_Gameover collider touches it.
 */
using UnityEngine;

public class stardisppear : MonoBehaviour
{

    public Transform star;

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.gameObject.tag== "Player" || target.gameObject.tag== "Col_Gameover")
        {
           
            PoolBoss.Despawn(star);
        }
    }

}
