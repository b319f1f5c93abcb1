/*
 * Places this object half the screen width in units to the parent's left, mirroring SL_collidor.
 */
using UnityEngine;

public class SL_collidor2 : MonoBehaviour {
	public Collider col;
	float offscrX;
	// Use this for initialization
	void Start () {
		
		offscrX =Screen.width/(2*PixelPerfectCamera.scale);
		transform.localPosition = new Vector3(-offscrX, 0, 1);
	}

}
