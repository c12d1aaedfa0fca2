/*
 * Calls Attack(true) on the IrishJaveliner from this object or its parents while a player-tagged
 * collider stays in this trigger.
 */
using UnityEngine;

public class AttackJaveliner : MonoBehaviour 
{

	public IrishJaveliner irishJaveliner;

	// Use this for initialization
	void Awake () 
	{
		irishJaveliner = gameObject.GetComponentInParent<IrishJaveliner>();
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player"))
		{
			irishJaveliner.Attack(true);
		}
	}
}
