/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * VikingTocho up the hierarchy.
 */
using UnityEngine;

public class DetectorVikingTocho : MonoBehaviour
{
	public VikingTocho vikingTocho;

	void Awake()
	{
		vikingTocho = gameObject.GetComponentInParent<VikingTocho>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			vikingTocho.GoAttack (true);
		}
	}
}
