/// <summary>
/// Moves the character next to the object named Top_Head and back again, each time behind a smoke
/// effect placed at its position with z shifted by -1. Attack saves the current position, disables
/// the collider and sets gravity to zero. After 0.15 seconds it moves to Top_Head plus (1.5, 0.3),
/// re-enables the collider and fires the Attack trigger. Dissapear, meant to follow Attack, waits
/// the same delay, returns to the saved position and restores gravity to 1.
/// </summary>
public class Assasin:Guy
{
	public UnityEngine.GameObject smokePrefab;
	UnityEngine.Vector3 attackPosition;
	
	// Use this for initialization
	private void Start () 
	{
		base.Start();
	}
	
	// Update is called once per frame
	private new void Update () 
	{
		base.Update();
	}
	
	public override void Attack()
	{
		StartCoroutine("AttackRoutine");
	}
	
	private System.Collections.IEnumerator AttackRoutine()
	{		
		attackPosition=transform.position;
		
		DisableCollider();
		
		UnityEngine.GameObject smoke = PoolManager.Instance.Get(smokePrefab);
		smoke.transform.position=transform.position +new UnityEngine.Vector3(0,0,-1);

		rigidbody2D.gravityScale=0;
		
		yield return new UnityEngine.WaitForSeconds(0.15f);
		
		transform.position=UnityEngine.GameObject.Find("Top_Head").transform.position + new UnityEngine.Vector3(1.5f,0.3f,0);
		
		EnableCollider();
		animator.SetTrigger("Attack");
	}
	
	public void Dissapear()
	{
		StartCoroutine("DissapearCoroutine");
	}
	
	private System.Collections.IEnumerator DissapearCoroutine()
	{
		DisableCollider();
		
		UnityEngine.GameObject smoke = (UnityEngine.GameObject)Instantiate(smokePrefab);
		smoke.transform.position=transform.position +new UnityEngine.Vector3(0,0,-1);
		
		yield return new UnityEngine.WaitForSeconds(0.15f);
		
		transform.position=attackPosition;
		rigidbody2D.gravityScale=1;
		
		EnableCollider();
		
	}
}
