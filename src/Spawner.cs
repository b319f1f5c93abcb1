/*
 * Spawns a random pooled prefab at (0, 150, -31) every delay seconds and drives the game's stages
 * from the score. Each frame it parses the CountText label as the score. It raises each static
 * stage event once, on the first frame the score passes that event's threshold while still 600 or
 * less; a check flag per event prevents repeats. GameManager switches active on and off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class Spawner : MonoBehaviour {
	public Transform[] prefabs;
	public float delay;
	public GameObject player;
	public float count;
	public bool enb;
	public bool enb1;
	public Text pointcal;
	public pointscal pointscript;
	public bool active = true;
	/// <summary>
	/// Delay is drawn once in Start, between 1.1 and 1.2 s, and kept for the run.
	/// </summary>
	private Vector2 delayRange = new Vector2(1.1f, 1.2f);
	
	private Vector3 spawnPos = new Vector3 (0f, 150, -31);
	public bool allowed = true;
	public bool level2 = true;
	public bool Callfire = true;
	public bool Callplant = true;
	public bool Callclouds = true;
	public bool checkgrashop = true;
	public bool candicheck = true;
	public bool _ball_starcall_check = true;
	public bool _flappy_check = true;
	public bool _disablecall = true;
	public bool _disablecall2 = true;
	public bool disable_spawner = true;
	/// <summary>
	/// Static events live beyond scene loads, so listeners such as Sd_Spawner remove their handlers
	/// after one call or on destroy.
	/// </summary>
	public delegate void velocity ();
	public static event velocity _velocity;
	public delegate void Fire ();
	public static event Fire _Fire;
	public delegate void Plant ();
	public static event Plant _Plant;
	public delegate void Clouds ();
	public static event Clouds _Getclouds;
	public delegate void Callgrashop ();
	public static event Callgrashop _callgrashop;
	public delegate void candicall();
	public static event candicall _candicall;
	public delegate void ball_starcall ();
	public static event ball_starcall _ball_starcall;
	public delegate void flappycall ();
	public static event flappycall _flappycall;
	public delegate void disble_sd_sp ();
	public static event disble_sd_sp _disble_sd_sp;
	public delegate void disable_flap_sp ();
	public static event disable_flap_sp _disable_flap_sp;
	public delegate void love_mate ();
	public static event love_mate _love_mate;
	public delegate void game_ending_grap ();
	public static event game_ending_grap _game_ending_grap;


	
	

	void Start () {
		
		
		ResetDelay();
		StartCoroutine(EnemyGenerator());
		// Update parses this label every frame, and int.Parse throws if its text is not a whole
		// number.
		pointcal =  GameObject.Find ("CountText").GetComponent <Text>();
		

	}
	
	IEnumerator EnemyGenerator() {
		yield return new WaitForSeconds(delay);
		// Once disable_spawner is false the loop stops rescheduling, so spawning ends for good.
		// active and enb only skip single spawns.
		if (disable_spawner) {
		
			if (active && enb) {
			
				PoolBoss.SpawnInPool ( prefabs[Random.Range(0,prefabs.Length)], spawnPos, Quaternion.identity);
			}
			
			StartCoroutine(EnemyGenerator());
		}
	}
	
	void ResetDelay() {
		delay = Random.Range(delayRange.x, delayRange.y);
	}
	
	void Update () {



		count = int.Parse(pointcal.text);

		// Spawning waits until a score of 2 or below has been read; nothing here sets enb back to
		// false.
		if (count <= 2) {
			enb = true;
		}
		if (level2) {
			
			// For example, a score of 11 raises _velocity once, and level2 false keeps later
			// frames out.
			if (count > 10f && count <= 600 ) {
				enb = true;
				if (_velocity != null) {
					_velocity();
				}
				level2=false;	
			}
			
		}
		// Thresholds are strict, so a score of 18 raises nothing and 19 raises _ball_starcall.
		if (count > 18f && count <= 600 ) {
			if (_ball_starcall_check) {
				if (_ball_starcall != null) {
					_ball_starcall();
					
				}
				_ball_starcall_check = false;
			}
		}
		
		if (count > 50f && count <= 600 ) {
			if (this.Callplant) {
				if (_Plant != null) {
					_Plant();
					
				}
				this.Callplant=false;	
			}
			
		}
		if (count > 90f && count <= 600 ) {
			if (checkgrashop) {
				if (_callgrashop != null) {
					_callgrashop();
					
				}
				checkgrashop=false;
				
			}
			
		}
		if (count > 150f && count <= 600 ) {
			if (Callfire) {
				if (_Fire != null) {
					_Fire();
					
				}
				Callfire=false;	
			}
			
		}
		if (count > 240f && count <= 600)  {
			if (this.Callclouds) {
				if (_Getclouds != null) {
					_Getclouds();
					
				}
				this.Callclouds=false;	
			}
			
		}

		if (count > 320f && count <= 600)  {
			if (candicheck) {
				if (_candicall != null) {
					_candicall();
					
				}
				candicheck=false;
				
			}
			
		}


		if (count > 400f && count <= 600)  {
			if (_flappy_check) {
				if (_flappycall != null) {
					_flappycall();
					
				}
				_flappy_check=false;
			}
				
		}




		// Above 500 this loop stops and the other spawners are told to stop, one frame or more
		// before the score-501 events.
		if (count > 500f && count <= 600)  {
			if (_disablecall) {
				disable_spawner = false;
				if (_disble_sd_sp != null) {
					_disble_sd_sp();
					
					
				}
				if (_disable_flap_sp != null) {
					_disable_flap_sp();
					
				}
				_disablecall=false;
			}
			
		}
		// _love_mate is raised first, then the flag clears, then _game_ending_grap fires.
		if (count > 501f && count <= 600)  {
			if (_disablecall2) {
				if (_love_mate != null) {
					_love_mate();
				}
				_disablecall2=false;
				if (_game_ending_grap != null) {
					_game_ending_grap();
				}
			}
			
		}





		// Exact scores toggle the banner: this list hides it, the next shows it, and other scores
		// leave it alone. The call repeats on every frame the score stays on a listed value.
		if (count == 3 || count == 30 || count == 45 || count == 65 || count == 85 || count == 105
		    || count == 135 || count == 145 || count == 165 || count == 195 || count == 210 || count == 235 || count == 275
		    || count == 315 || count == 335 || count == 360 || count == 395 || count == 420 || count == 495){
			addmanager.Instance.hidebanner();
			}
			else if (count == 23 || count == 55 || count == 75 || count == 95 || count == 115 || count == 155
			         || count == 175 || count == 225 || count == 245 || count == 285 || count == 300 || count == 325
			         || count == 345 || count == 385 || count == 405) {

				addmanager.Instance.showbanner();
				}
		
		
		
	}
	
}
