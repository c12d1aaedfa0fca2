/*
 * Calls Attack(true) on the CristianSoldier from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackCristianSoldier : MonoBehaviour 
{
	
	public CristianSoldier cristianSoldier;
	
	// Use this for initialization
	void Awake () 
	{
		cristianSoldier = gameObject.GetComponentInParent<CristianSoldier>();
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			cristianSoldier.Attack(true);
		}
	}
	
}
