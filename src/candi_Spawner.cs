/*
 * Spawns random prefabs through PoolBoss at a point that sweeps from side to side, but only after
 * Spawner raises _candicall turns spawning on. A coroutine that restarts itself drives the spawns,
 * and OnDestroy removes the event handler.
 */
using System.Collections;
using UnityEngine;
public class candi_Spawner : MonoBehaviour
{
	public Transform[] prefabs = null;
	public bool active_pool;
	public float count;
	public float delay = 1;
	public bool enb;
	public bool runsp;
	Vector2 delayRange = new Vector2(1, 1.5f);
	float startX;    
	float duration = .5f;
	Vector3 spawnPos = new Vector3(5,178,-38);
	public bool disable_spawner = true;
    
	void Awake()
	{
		startX = transform.position.x;
	}
    
	void Start()
	{
		ResetDelay();
		Spawner._candicall += activecoro;
		StartCoroutine(EnemyGenerator());
	}
    
	void FixedUpdate()
	{
		// The value 60·cos/2 runs from -30 to 30, so x swings 30 units either side of startX. With
		// duration 0.5, one full sweep takes about 3.14 seconds (2π·0.5).
		float newX = startX + (60 * Mathf.Cos(Time.time/duration))/2;
		spawnPos = new Vector3(newX, 178, -38);    
	}
    
	IEnumerator EnemyGenerator() {
		yield return new WaitForSeconds(delay);            
		if(disable_spawner)
        {
			if(active_pool){
				if(enb){
					PoolBoss.SpawnInPool(prefabs[Random.Range(0, prefabs.Length)], spawnPos, Quaternion.identity);
				}            
			}
			// Each round starts the next one. delay is drawn only once, in Start, from 1 to 1.5
			// seconds, so every wait is the same length. Clearing disable_spawner ends the chain
			// for good.
			StartCoroutine(EnemyGenerator());
        } 	
	}
    
	void ResetDelay()
	{
		delay = Random.Range(delayRange.x, delayRange.y);
	}

	void activecoro(){
		active_pool = true;
		enb = true;
		Spawner._candicall -= activecoro;
	}

	void OnDestroy()
	{
		Spawner._candicall -= activecoro;
	}
}
