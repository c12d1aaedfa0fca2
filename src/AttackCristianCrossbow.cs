/*
 * Calls Attack(true) on the CristianCrossbow from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackCristianCrossbow : MonoBehaviour 
{
	
	public CristianCrossbow cristianCrossbow;
	
	// Use this for initialization
	void Awake () 
	{
		cristianCrossbow = gameObject.GetComponentInParent<CristianCrossbow>();
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			cristianCrossbow.Attack(true);
		}
	}
}
