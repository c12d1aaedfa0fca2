/*
 * Calls Attack(true) on the Kyle from this object or its parents while a player-tagged collider
 * stays inside.
 */
using UnityEngine;

public class AttackKyle : MonoBehaviour 
{
	public Kyle kyle;

	// Use this for initialization
	void Awake () 
	{
		kyle = gameObject.GetComponentInParent<Kyle>();

	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			kyle.Attack(true);
		}
	}

}
