/*
 * On start, places this object at local (0, 0, 1) under its parent.
 */
using UnityEngine;

public class positiontest : MonoBehaviour
{


    public Collider col;

	void Start ()
	{
	
	    transform.localPosition = new Vector3(0, 0, 1);
	
	}
	

}
