/*
 * Calls Attack(true) on the IslamArcher from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackArcherIslam : MonoBehaviour 
{
	
	public IslamArcher islamArcher;
	
	// Use this for initialization
	void Awake () 
	{
		islamArcher = gameObject.GetComponentInParent<IslamArcher>();
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			islamArcher.Attack(true);
		}
	}

}
