/*
 * Places this object half the screen width in units to the parent's right.
 */
using UnityEngine;

public class SL_collidor : MonoBehaviour {
	public Collider col;
	float offscrX;
	void Start () {
		
		offscrX =Screen.width/(2*PixelPerfectCamera.scale);
		transform.localPosition = new Vector3(offscrX, 0, 1);
	}

}
