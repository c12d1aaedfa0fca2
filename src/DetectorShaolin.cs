/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * Shaolin above.
 */
using UnityEngine;

public class DetectorShaolin : MonoBehaviour
{
	public Shaolin shaolin;

	void Awake()
	{
		shaolin = gameObject.GetComponentInParent<Shaolin>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			shaolin.GoAttack (true);
		}
	}
}
