/*
 * Sends this object back to PoolBoss once it is beyond the screen edge and still moving away.
 * offscreenY is half the screen height in units plus offset.
 */
using UnityEngine;

public class Destroyoffscr : MonoBehaviour {
	

	private bool offscreen;
	private float offscreenY = 30;
	private Rigidbody2D body2d;
	public Transform prefab;
	public float offset = -60f;
	
	void Awake () {
		body2d = GetComponent<Rigidbody2D>();
	}
	void Start () {
		// For example, a 480 px screen at 3 pixels per unit gives 80, plus -60 makes 20 units.
		offscreenY = Screen.height / PixelPerfectCamera.pixelstounits/2 + offset;
	}
	void Update () {
		float Y = transform.position.y;
		float velocityY = body2d.velocity.y;
		
		// Beyond the band, only falling below -offscreenY or rising above offscreenY counts.
		if (Mathf.Abs(Y) > offscreenY)
		{
			if (velocityY < 0 && Y < -offscreenY) {
				offscreen = true;
			}
			else if (velocityY > 0 && Y > offscreenY) {
				offscreen = true;
			}
		}
		else {
			offscreen = false;
		}
		
		if (offscreen) {
			onOutofBounds();
		}
	}
	
	public void onOutofBounds () {
		offscreen = false;
		PoolBoss.Despawn (prefab);
	}
}
