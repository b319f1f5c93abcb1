/*
 * Activates one of four assigned objects when something with a matching tag enters this 2D
 * trigger: outsideplant shows _plant, outside shows _cloud, outsidefire shows _fire and
 * outsidegrsh shows Grashop. Nothing happens unless _block is assigned, and nothing here hides the
 * objects again.
 */
using UnityEngine;

public class check_triggers : MonoBehaviour
{
   public GameObject _block;
   public GameObject _plant;
   public GameObject _cloud;
   public GameObject _fire;
   public GameObject Grashop;

    void OnTriggerEnter2D(Collider2D target)
    {
        // Each branch also needs its own target object assigned, so an empty slot is skipped.
        if(_block != null && _plant !=  null)
        {
            if (target.gameObject.tag == "outsideplant")
            {
                _plant.SetActive(true);
            }
        }

        if(_block != null)
        {
            if(_cloud != null)
            {
                if (target.gameObject.tag == "outside")
                {
                    _cloud.SetActive(true);
                }
            }
            

            if (_block != null && _fire != null)
            {
                if (target.gameObject.tag == "outsidefire")
                {
                    _fire.SetActive(true);
                }
            }

            if (_block != null && Grashop != null)
            {
                if (target.gameObject.tag == "outsidegrsh")
                {
                    Grashop.SetActive(true);
                }

            }
        }
    }
}
