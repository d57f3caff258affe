using UnityEngine;
using System.Collections.Generic;

public class PoolManager : MonoBehaviour
{
	public static PoolManager Instance;

	private Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

	void Awake () {
		Instance = this;
	}

	/// <summary>
	/// Hands back an inactive copy made earlier from this prefab, else a new copy; either way active.
	/// </summary>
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
