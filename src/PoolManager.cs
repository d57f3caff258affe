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
		if (!pools.ContainsKey(prefab))
			pools[prefab] = new List<GameObject>();
		GameObject copy = pools[prefab].Find(o => !o.activeSelf);
		if (copy == null) {
			copy = (GameObject)Instantiate(prefab);
			pools[prefab].Add(copy);
		}
		copy.SetActive(true);
		return copy;
	}
}
