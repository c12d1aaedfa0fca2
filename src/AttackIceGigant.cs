/*
 * Calls Attack(true) on the IceGigant from this object or its parents while a player-tagged
 * collider stays inside.
 */
using UnityEngine;

public class AttackIceGigant : MonoBehaviour 
{
	
	public IceGigant iceGigant;

	
	// Use this for initialization
	void Awake () 
	{
		iceGigant = gameObject.GetComponentInParent<IceGigant>();

	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			iceGigant.Attack(true);
			
		}
	}
	
}
