/*
 * Sets the attached Rigidbody2D's velocity on every physics step, downward at velocityy. When
 * fly's _killspeed event fires, it zeroes the velocity for good and unsubscribes.
 */
using UnityEngine;



public class Instantvelocity_clouds : MonoBehaviour {
	
	Vector2 velocity;
	public Rigidbody2D body2d = null;
	float velocityx;
	public float velocityy = -58;
	
	public bool x_velocity_on;
	
	// Use this for initialization
	void Awake () {
		body2d = GetComponent<Rigidbody2D>();
	}
	void Start () {
		fly._killspeed+= OnPlayerKilled;

		
	}
	
	void FixedUpdate () {
		body2d.velocity = new Vector2(velocityx, velocityy);
	}
	
	void OnPlayerKilled () {
		
		x_velocity_on = false;
		
		
		velocityx = 0;
		velocityy = 0;
		fly._killspeed -= OnPlayerKilled;
	}
}
