/*
 * Spawns a random cloud prefab at a fixed point every delay seconds through PoolBoss, and stops
 * spawning once fly raises _killspeed on the bird's death.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cloudsp : MonoBehaviour
{
    public Transform[] prefabs;
    public float delay;
    Vector3 spawnPos = new Vector3(0,150,-31);
    public bool enb = true;
    // Start is called before the first frame update
    void Start()
    {
        fly._killspeed += stopgen;
        StartCoroutine(EnemyGenerator());
    }

    IEnumerator EnemyGenerator() {
	    yield return new WaitForSeconds(delay);

        if(enb){
            PoolBoss.SpawnInPool(prefabs[Random.Range(0, prefabs.Length)], spawnPos, Quaternion.identity);
        }
        		        
        // The chain keeps rescheduling itself after enb turns false; from then on it only waits
        // and spawns nothing.
        StartCoroutine(EnemyGenerator());
	}

    void stopgen()
    {
        enb = false;
        fly._killspeed -= stopgen;
    }

}
