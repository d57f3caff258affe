/*
 * Keeps the most recently woken dragon, with its heads, in a static field.
 */
using UnityEngine;

public class DragonContoller : MonoBehaviour
{
	public static DragonContoller Instance;

	public GameObject[] Heads;

	void Awake () {
		Instance = this;
	}
}
