using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour {

	public GameObject player;
	public bool actionButton;
	public Spawner spawner;
	public Image Ready;
	public Image Right_arrow;
	public Image Left_arrow;
	public Image hand;
	public fly _script;
	private bool enb = true;
	void Awake () {
		
		spawner = GameObject.Find("Spawner").GetComponent<Spawner>();

		Ready = GameObject.Find("Ready").GetComponent<Image>();
		Right_arrow = GameObject.Find("Right_arrow").GetComponent<Image>();
		Left_arrow = GameObject.Find("Left_arrow").GetComponent<Image>();
		// The spawner stays off until the first key press.
		spawner.active = false;
		ResetGame ();
	}
	void Start () {
		fly._killspeed += OnPlayerKilled;
	}
	

	public void ResetGame()	{

			// Spawns the player at the screen centre in world units, at depth -38; player is the spawned bird
			// from then on, so the first key brings that bird alive.
			player = Instantiate(player, new Vector3((Screen.width/PixelPerfectCamera.pixelstounits)/2, (Screen.height/PixelPerfectCamera.pixelstounits)/2, -38), Quaternion.identity);
	}
	void Update () {

		// Any key starts the run. After the kill event enb stays false, so a key press can no
		// longer re-enable the spawner.
		if ( enb && (Input.anyKeyDown)) {
			player.GetComponent<fly>().enb = true;
			Ready.enabled = false;
			Right_arrow.enabled = false;
			Left_arrow.enabled = false;
			spawner.active = true;
		}
	}
	
	void OnPlayerKilled()
	{
		spawner.active = false;
		Ondisable();
		enb = false;
	}

	void Ondisable () {
		fly._killspeed -= OnPlayerKilled;
	}
}
