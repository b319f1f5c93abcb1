/*
 * When an object tagged outsidegrsh enters while _block is set, moves Grashop to depth z = -38,
 * keeping its x and y, and activates it.
 */
using UnityEngine;

public class grashop_on_off : MonoBehaviour
{
    public GameObject _block;
    public GameObject Grashop;

    void OnTriggerEnter2D(Collider2D target)
    {

        if (_block != null && target.gameObject.tag == "outsidegrsh")
        {
            Grashop.transform.position = new Vector3(Grashop.transform.position.x, Grashop.transform.position.y, -38);
            Grashop.SetActive(true);
            print("Active grash");
        }
    }
}
