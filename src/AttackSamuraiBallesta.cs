/*
 * Calls Attack(true) on the SamuraiBallesta from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackSamuraiBallesta : MonoBehaviour 
{
	
	public SamuraiBallesta samuraiBallesta;
	
	// Use this for initialization
	void Awake () 
	{
		samuraiBallesta = gameObject.GetComponentInParent<SamuraiBallesta>();
		
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			samuraiBallesta.Attack(true);
		}
	}
	
}
