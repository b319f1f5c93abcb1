/*
 * Sets body2d's velocity to (velocityx, velocityy) every frame, downward at -58 by default. fly's
 * _killspeed event zeroes both and unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;



public class Instantvelocity : MonoBehaviour {

	Vector2 velocity;
	public Rigidbody2D body2d = null;
	float velocityx;
	public float velocityy = -58;
	public bool enb;
	public Text pointcal;
	public pointscal pointscript;
	public float count;
	public bool x_velocity_on;
	public bool delg_allowed = true;
	public bool Right;
	public bool Left;
	private float duration = 0.5f;
	void Start () {
		// With delg_allowed false this object never hears the kill event, so it keeps moving.
		if ( delg_allowed) {
			fly._killspeed+= OnPlayerKilled;
		}
		
		
	}
	
	void Update () {
		if (x_velocity_on) {
		
			// A cosine of period about 3.14 s (duration 0.5) with amplitude 1/12, turned on by a
			// velocity_trigger hit.
			float wave = Mathf.Cos((Time.time) / duration) /12;
			body2d.AddForce (Vector2.right * wave);
		}
		
	
		body2d.velocity = new Vector2(velocityx, velocityy);
	}
	
	void OnPlayerKilled () {
		
		x_velocity_on = false;
		
		velocityx = 0;
		velocityy = 0;
		fly._killspeed -= OnPlayerKilled;
	}
	
	void OnTriggerEnter2D(Collider2D target) {
		
		if(body2d != null && target.gameObject.tag == "velocity_trigger")
		{
			x_velocity_on = true;
			
		}
		
		
	}
}
