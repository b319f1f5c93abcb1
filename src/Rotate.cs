using UnityEngine;

public class Rotate : MonoBehaviour {
	public int speed = 29;

	// Use this for initialization
	void Start () {
	    gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about z at speed degrees per second, 29 by default.
		this.transform.Rotate (0, 0, Time.deltaTime * speed);
	}
}
