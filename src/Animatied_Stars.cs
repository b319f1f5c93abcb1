/*
 * Scrolls the renderer's main texture by speed each frame. When fly's _killspeed event fires, it
 * stops the scroll and unsubscribes. From then on, each frame schedules the speed to become a slow
 * upward 0.01 per second 0.15 s later.
 */
using UnityEngine;
using System.Collections;
public class Animatied_Stars : MonoBehaviour {
	private Material material;
	private bool enb;
	public Vector2 speed = Vector2.zero;
	private Vector2 offset = Vector2.zero;

	void Start () {
		material = GetComponent<Renderer>().material;
		// Starts from the material's own offset, not from zero.
		offset = material.GetTextureOffset ("_MainTex");
		fly._killspeed+= speedkill;
	}
	
	void Update () {
		offset += speed * Time.deltaTime;
		material.SetTextureOffset ("_MainTex", offset);
		if(enb) {
			StartCoroutine(resumescroll (0.15f));
		}
	}
	void speedkill () {
		speed = new Vector2(0,0);
		ondisable();
	}
	void ondisable () {
		fly._killspeed-= speedkill;
		enb = true;
	}
	IEnumerator resumescroll(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		speed = new Vector2(0,0.01f);
	}
}
