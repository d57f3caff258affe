/*
 * Repeatedly shows a finger sprite over the third dragon head. In each cycle it fades in, slides
 * toward the lower left, fades out and waits 0.75 seconds before starting again.
 */
using UnityEngine;
using System.Collections;

public class StoryManager : MonoBehaviour 
{

	public GameObject Finger;

	private Transform finger;

	// Use this for initialization
	void Start () {
		StartCoroutine("FingerShow");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private IEnumerator FingerShow()
	{
		finger = ((GameObject)Instantiate (Finger)).transform;

		SpriteRenderer sprite = finger.GetComponent<SpriteRenderer>();

		while(true)
		{
			// The start position is read again on each cycle, so the finger follows the head if it
			// has moved. It is offset by -10 on z, and the target lies 2 units left and 1 unit
			// down from it.
			Vector3 startPosition=DragonContoller.Instance.Heads[2].transform.position+new Vector3(0,0,-10); 
			Vector3 targetPosition= startPosition+ new Vector3(-2,-1,0);
			finger.transform.position=startPosition;
			
			sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,0);
			
			// Alpha grows by the elapsed frame time, so each fade takes about one second.
			while(sprite.color.a < 1)
			{
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,sprite.color.a+ Time.deltaTime);
				yield return null;
			}
			
			float timer =0;
			while(timer < 1)
			{
				finger.transform.position=Vector3.Slerp(startPosition,targetPosition,Mathf.Clamp(timer,0,1));
				
				timer+=Time.deltaTime; yield return null;
			}
			
			while(sprite.color.a > 0)
			{
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,sprite.color.a- Time.deltaTime);
				yield return null;
			}
			
			yield return new WaitForSeconds(0.75f);
		}
	}
}
