/*
 * Calls Attack(true) on the Ninja from this object or its parents while a player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class AttackNinja : MonoBehaviour 
{
	public Ninja ninja;
	
	// Use this for initialization
	void Awake () 
	{
		ninja = gameObject.GetComponentInParent<Ninja>();
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			ninja.Attack(true);
		}
	}
	
}
