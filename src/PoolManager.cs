/*
 * Hands out copies of a prefab, reusing one that has been deactivated before instantiating
 * another, with one list per prefab reached through the static Instance set in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoolManager : MonoBehaviour
{
	public static PoolManager Instance;

	private Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

	void Awake () {
		Instance = this;
	}

	public GameObject Get (GameObject prefab) {
		List<GameObject> pool;
		if (!pools.TryGetValue(prefab, out pool))
			pools[prefab] = pool = new List<GameObject>();
		GameObject copy = pool.Find(o => !o.activeSelf);
		if (copy == null) {
			copy = (GameObject)Instantiate(prefab);
			pool.Add(copy);
		}
		copy.SetActive(true);
		return copy;
	}
}
