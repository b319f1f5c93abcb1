using UnityEngine;

public class SL_collidor : MonoBehaviour {
	public Collider col;
	float offscrY;
	void Start () {
		
		// Half the screen width divided by scale puts this at the right edge.
		offscrY =Screen.width/(2*PixelPerfectCamera.scale);
		transform.localPosition = new Vector3(offscrY, 0, 1);
	}

}
