/*
 * Places this object at local y equal to minus the screen height in units, plus 10.
 */
using UnityEngine;

public class GO_collider : MonoBehaviour {
	public Collider cd;
	float offscrY;

	void Start () {

		offscrY =-(Screen.height/ PixelPerfectCamera.pixelstounits) + 10;
		transform.localPosition = new Vector3(0, offscrY , 1);
	}
}
