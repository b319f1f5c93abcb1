/*
 * The first left click plays the attached sound and loads the scene named by scene 0.2 s later.
 * loadlock is set at once, so further clicks start no more loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class Clicktocontinue : MonoBehaviour {
	public string scene;
	private bool loadlock;
	AudioSource playerAS;
	private void Start () {
		playerAS = GetComponent<AudioSource>();
	}
	private void Update () {
		if (Input.GetMouseButtonDown(0)&& !loadlock) {
			loadlock = true;
			playerAS.Play();
			StartCoroutine(loaddelay(0.2f));
		}
	}
	
	void LoadScene () {
		loadlock = true;
		SceneManager.LoadScene(scene);
	}
	IEnumerator loaddelay(float Waittime) {
		yield return new WaitForSeconds(Waittime);
		LoadScene();
	}
}
