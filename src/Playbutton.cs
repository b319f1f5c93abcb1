/*
 * onclick plays the click sound, restores normal time, loads build scene 2 and requests a banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Playbutton : MonoBehaviour {
	AudioSource playerAS;
	void Start () {
		playerAS = GetComponent<AudioSource>();
	}

	public void onclick (string sc) {
		playerAS.Play();
		 Time.timeScale = 1;
		SceneManager.LoadScene(2);

		addmanager.Instance.RequestBanner ();

	}
}
