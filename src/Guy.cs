/*
 * Base for characters that attack: Start caches the Animator, and subclasses can switch the
 * object's 2D collider off and on.
 */
using UnityEngine;

public abstract class Guy : MonoBehaviour
{
	protected Animator animator;

	protected void Start () {
		animator = GetComponent<Animator>();
	}

	protected void Update () {
	}

	public abstract void Attack();

	protected void DisableCollider () {
		collider2D.enabled = false;
	}

	protected void EnableCollider () {
		collider2D.enabled = true;
	}
}
