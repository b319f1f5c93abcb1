/*
 * Flashes the flash object once. The first fly._blink_cam event shows it, hides it 0.05 s later
 * and unsubscribes, so later events are ignored.
 */
using UnityEngine;
using System.Collections;

public class Blink : MonoBehaviour {
	public GameObject flash;
	public bool enb_blink;
	void Awake () {
		flash.SetActive (false);
	}
	void Start () {
		fly._blink_cam += dir_call;
	}
	
	void Update () {
		if (enb_blink) {
			flash.SetActive (true);
		}
	}


	void dir_call () {
		if (flash != null) {
			enb_blink = true;
			StartCoroutine (disable_flash (0.05f));
		}
		fly._blink_cam -= dir_call;
	}

	IEnumerator disable_flash (float Waittime) {
		yield return new WaitForSeconds(Waittime);
		enb_blink = false;
		flash.SetActive (false);
	}
}
