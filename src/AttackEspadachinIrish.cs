/*
 * Calls Attack(true) on the IrishEspadachin from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackEspadachinIrish : MonoBehaviour 
{
	
	public IrishEspadachin espadachin;
	
	// Use this for initialization
	void Awake () 
	{
		espadachin = gameObject.GetComponentInParent<IrishEspadachin>();
	}
	
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			espadachin.Attack(true);
		}
	}
}
