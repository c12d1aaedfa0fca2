/*
 * Calls Attack(true) on the SkeletonArcher from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackSkeletonArcher : MonoBehaviour 
{
	
	public SkeletonArcher skeleton;
	
	// Use this for initialization
	void Awake () 
	{
		skeleton = gameObject.GetComponentInParent<SkeletonArcher>();
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			skeleton.Attack(true);
		}
	}
	
}
