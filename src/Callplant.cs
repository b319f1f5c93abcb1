/*
 * If _block is set, a trigger tagged "outsideplant" moves _plant to depth -34, keeping its x and
 * y, and activates it.
 */
using UnityEngine;
public class Callplant : MonoBehaviour {
	
	public GameObject _block;
	public GameObject _plant;
	
	void OnTriggerEnter2D(Collider2D target)	{
		if(_block!= null && target.gameObject.tag == "outsideplant") {
			_plant.transform.position = new Vector3(_plant.transform.position.x, _plant.transform.position.y, -34);
			_plant.SetActive(true);
		}
	}
	
	
}
