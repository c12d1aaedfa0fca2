/*
 * Calls Attack(true) on the IslamSoldier from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackIslamSoldier : MonoBehaviour 
{
	
	public IslamSoldier islamSoldier;
	
	// Use this for initialization
	void Awake () 
	{
		islamSoldier = gameObject.GetComponentInParent<IslamSoldier>();
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			islamSoldier.Attack(true);
		}
	}
	
}
