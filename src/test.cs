/*
 * On start, sets local x to half the screen pixel width, e.g. 540 at 1080.
 */
using UnityEngine;

public class test : MonoBehaviour {


  public  Collider col;

	// Use this for initialization
	void Start () {

        int dwidth = Screen.width/2;


        transform.localPosition = new Vector3(dwidth, 0, 1);
	
	}
	
	
}
