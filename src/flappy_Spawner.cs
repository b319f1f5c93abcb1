/*
 * Spawns random prefabs through PoolBoss from x = 100 at a height that bobs over time, once
 * Spawner raises _flappycall. When Spawner raises _disable_flap_sp, the spawn loop ends for good.
 */
using UnityEngine;
public class flappy_Spawner : MonoBehaviour
{
	public Transform[] prefabs = null;
	public bool active_flappy;
	public float count;
	public float delay_flappy = 8;
	public bool enb = true;
	public bool runsp = true;
	Vector2 delayRange = new Vector2(8, 10f);
	float startY;    
	float duration = 5f;
	Vector3 spawnPos = new Vector3(100, 0, 0);
	public bool flappy_spa_end = true;
    
	void Awake()
	{
		startY = transform.position.y;
	}
    
	void Start()
	{
		// delay_flappy is drawn only here, from 8 to 10 seconds, and every later wait reuses it.
		ResetDelay();
		Spawner._flappycall += activecoro;
		Spawner._disable_flap_sp += deactiveflappy_s;
		StartCoroutine(EnemyGenerator());
	}
    
	void FixedUpdate()
	{
		// The value 20·cos/2 runs from -10 to 10, so y moves 10 units above and below startY. With
		// duration 5, one full cycle takes about 31.4 seconds.
		float newY = startY + (20 * Mathf.Cos(Time.time/duration))/2;
		spawnPos = new Vector3(100, newY, -38);
    }
    
	System.Collections.IEnumerator EnemyGenerator() {
		yield return new WaitForSeconds(delay_flappy);            
		if(flappy_spa_end)
        {
			if(active_flappy){
				if(enb){
					PoolBoss.SpawnInPool(prefabs[Random.Range(0, prefabs.Length)], spawnPos, Quaternion.identity);
				}            
			}
			// The loop restarts only while flappy_spa_end is true, so after deactiveflappy_s the
			// wait already running is the last one.
			StartCoroutine(EnemyGenerator());
        }
	}
    
	void ResetDelay()
	{
		delay_flappy = Random.Range(delayRange.x, delayRange.y);
	}
    
	void activecoro(){
		active_flappy = true;
		enb = true;
		Spawner._flappycall -= activecoro;
	}

	void deactiveflappy_s(){
		flappy_spa_end = false;
		Spawner._disable_flap_sp -= deactiveflappy_s;
	}

	void OnDestroy()
	{
		Spawner._flappycall -= activecoro;
		Spawner._disable_flap_sp -= deactiveflappy_s;
	}
}
