using UnityEngine;

public class SL_collidor2 : MonoBehaviour {
	public Collider col;
	float offscrY;
	// Use this for initialization
	void Start () {
		
		// Half the screen width divided by scale puts this at the left edge.
		offscrY =Screen.width/(2*PixelPerfectCamera.scale);
		transform.localPosition = new Vector3(-offscrY, 0, 1);
	}

}
