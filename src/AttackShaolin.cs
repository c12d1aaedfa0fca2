/*
 * Calls Attack(true) on the Shaolin from this object or its parents while a player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class AttackShaolin : MonoBehaviour 
{
	public Shaolin shaolin;
	
	// Use this for initialization
	void Awake () 
	{
		shaolin = gameObject.GetComponentInParent<Shaolin>();

	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{

			shaolin.Attack(true);
		}
	}
	
}
