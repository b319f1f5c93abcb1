/*
 * Spawns a random pooled prefab every delay seconds at height 178, at a point swinging around its
 * start x. Nothing spawns until Spawner's _ball_starcall event sets active_pool and enb.
 * _disble_sd_sp ends the loop for good. Each handler unsubscribes after one call.
 */
using UnityEngine;
using System.Collections;


public class Sd_Spawner : MonoBehaviour {
	public Transform[] prefabs;
	public bool active_pool;
	public float delay = 0.5f;
	public float count;
	private float startX;
	public bool enb;
	public bool runsp;
	private Vector2 delayRange = new Vector2(0.5f, 0.8f);
	private Vector3 spawnPos = new Vector3 (5f, 178, -38);
	private float duration = 0.5f;
	public bool disable_spawner = true;
	void Awake () {
		
		startX = transform.position.x;
	}
	void Start () {
		
		// Chooses the delay once, between 0.5 and 0.8 s, and keeps it for the whole run.
		ResetDelay();
		Spawner._ball_starcall += activecoro;
		Spawner._disble_sd_sp += disable_sp;
		StartCoroutine(EnemyGenerator());
	}
	void FixedUpdate () {
		
		// 60 × cos / 2 swings x 30 units either side of startX, with a period of about 3.14 s.
		float newX = startX + ((60f) * Mathf.Cos((Time.time) / duration)) / 2;
		
		spawnPos = new Vector3 (newX, 178, -38);
	}
	
	IEnumerator EnemyGenerator() {
		yield return new WaitForSeconds(delay);
		if (disable_spawner) {
		
			if (active_pool && enb) {
			
				PoolBoss.SpawnInPool ( prefabs[Random.Range(0,prefabs.Length)], spawnPos, Quaternion.identity);
			}
			
			// Each pass schedules the next, so the loop runs until disable_spawner turns false.
			StartCoroutine(EnemyGenerator());
		}
	}
	
	void ResetDelay() {
		delay = Random.Range(delayRange.x, delayRange.y);
	}
	
	void activecoro () {
		active_pool = true;
		enb = true;
		Spawner._ball_starcall -= activecoro;
	}
	void disable_sp () {
		disable_spawner = false;
		Spawner._disble_sd_sp -= disable_sp;
	}

	void OnDestroy () {
		// A run that ends before the milestones leaves no handler on the static events.
		Spawner._ball_starcall -= activecoro;
		Spawner._disble_sd_sp -= disable_sp;
	}
}
