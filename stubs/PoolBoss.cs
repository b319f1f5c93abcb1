// Working replacement for the PoolBoss object pool of the Core GameKit asset, not that asset's code:
// SpawnInPool reuses an inactive copy of the prefab or instantiates a new one, places and activates it;
// Despawn deactivates a copy for reuse. A spawned copy's scripts get Restart, a despawned one's Shutdown.
using System.Collections.Generic;
using UnityEngine;

public static class PoolBoss
{
	static readonly Dictionary<Transform, List<Transform>> pools = new Dictionary<Transform, List<Transform>>();

	public static Transform SpawnInPool(Transform prefab, Vector3 position, Quaternion rotation)
	{
		if (!pools.TryGetValue(prefab, out var pool)) pools[prefab] = pool = new List<Transform>();
		pool.RemoveAll(t => t == null);
		var copy = pool.Find(t => !t.gameObject.activeSelf);
		if (copy == null)
		{
			copy = Object.Instantiate(prefab, position, rotation);
			pool.Add(copy);
		}
		else
		{
			copy.position = position;
			copy.rotation = rotation;
			copy.gameObject.SetActive(true);
		}
		copy.gameObject.SendMessage("Restart");
		return copy;
	}

	public static void Despawn(Transform transform)
	{
		transform.gameObject.SendMessage("Shutdown");
		transform.gameObject.SetActive(false);
	}
}
