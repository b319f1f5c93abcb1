/*
 * Runs the game-over screen. Awake finds the canvases, texts and sound by object name and hides
 * them. A trigger tagged Col_Gameover shows them, hides the score counter and stops time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Gameover : MonoBehaviour {
	public Canvas gameover ;
	public  Canvas Replay;
	public Rigidbody2D rb;
	public string scene ;
	Text counttext;
	Text Hscore;
	Canvas Game_end;
	public Canvas Rate;
	AudioSource gameoversound;
	void Awake () {
		
		gameover = GameObject.Find("Canvas4"). GetComponent<Canvas>();
		Replay = GameObject.Find("Canvas2"). GetComponent<Canvas>();
		
		
		gameoversound = GameObject.Find("Success"). GetComponent<AudioSource>();
		gameoversound.enabled = false;

		gameover.enabled = false;
		Replay.enabled = false;
		counttext = GameObject.Find ("CountText").GetComponent <Text>();
		Hscore =  GameObject.Find ("Hscore").GetComponent <Text>();
		Game_end =  GameObject.Find ("Canvas5").GetComponent <Canvas>();
		Game_end.enabled = false;
		Rate =  GameObject.Find ("Canvas3").GetComponent <Canvas>();
		Rate.enabled = false;


	}
	

	void OnTriggerEnter2D(Collider2D target)	{
		if(target.gameObject.tag == "Col_Gameover") {
			gameover.enabled = true;
			Replay.enabled = true;
			gameoversound.enabled = true;
			Hscore.enabled = true;
			counttext.enabled = false;
			// Time.timeScale 0 freezes physics and WaitForSeconds timers until Playbutton.onclick
			// sets it back to 1.
			Time.timeScale = 0;
			Game_end.enabled = true;
			Rate.enabled =true;
		}
	}
	
	void Update () {
		// For example, 480 px at 3 pixels per unit gives -160 + 30 = -130. Once rb falls below
		// that, its BoxCollider2D is switched on.
		float offscrY =-(Screen.height/ PixelPerfectCamera.pixelstounits) +30;
		if (rb.position.y < offscrY) {
			rb.gameObject.GetComponent <BoxCollider2D>().enabled = true;
		}

	}
	

}
