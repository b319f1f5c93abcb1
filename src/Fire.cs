/*
 * If _block is set, a trigger tagged "outsidefire" moves _fire to depth -36 and activates it.
 */
using UnityEngine;
public class Fire : MonoBehaviour {
	
	public GameObject _block;
	public GameObject _fire;
	
	void OnTriggerEnter2D(Collider2D target)	{
		if(_block!= null && target.gameObject.tag == "outsidefire") {
			_fire.transform.position = new Vector3(_fire.transform.position.x, _fire.transform.position.y, -36);
			_fire.SetActive(true);
		}
	}
	
	
	
}
