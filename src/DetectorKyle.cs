/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * Kyle.
 */
using UnityEngine;

public class DetectorKyle : MonoBehaviour
{
	public Kyle kyle;

	void Awake()
	{
		kyle = gameObject.GetComponentInParent<Kyle>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			kyle.GoAttack (true);
		}
	}
}
