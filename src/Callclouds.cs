/*
 * If _block is set, a trigger tagged "outside" moves _cloud to depth -36, keeping its x and y, and
 * activates it.
 */
using UnityEngine;
public class Callclouds : MonoBehaviour {
	
	public GameObject _block;
	public GameObject _cloud;
	
	void OnTriggerEnter2D(Collider2D target)	{
		if(_block!= null  && target.gameObject.tag == "outside") {
			_cloud.transform.position = new Vector3(_cloud.transform.position.x, _cloud.transform.position.y, -36);
			_cloud.SetActive(true);
		}
	}
	
	
}
