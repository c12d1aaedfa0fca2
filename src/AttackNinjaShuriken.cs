/*
 * Calls Attack(true) on the NinjaShuriken from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackNinjaShuriken : MonoBehaviour 
{
	
	public NinjaShuriken ninjaShuriken;
	
	// Use this for initialization
	void Awake () 
	{
		ninjaShuriken = gameObject.GetComponentInParent<NinjaShuriken>();
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			ninjaShuriken.Attack(true);
		}
	}
	
}
