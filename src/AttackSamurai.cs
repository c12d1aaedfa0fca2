/*
 * Calls Attack(true) on the Samurai from this object or its parents while a player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class AttackSamurai : MonoBehaviour 
{
	
	public Samurai samurai;
	
	// Use this for initialization
	void Awake () 
	{
		samurai = gameObject.GetComponentInParent<Samurai>();
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			samurai.Attack(true);
		}
	}
	
}
