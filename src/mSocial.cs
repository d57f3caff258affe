using UnityEngine;
using Soomla.Profile;

public class mSocial : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares it; only the first Start initializes.
	/// </summary>
	private static bool inited = false;
	// Use this for initialization
	void Start () {
		if (!inited) {
			SoomlaProfile.Initialize();
			inited = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
