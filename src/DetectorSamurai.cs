/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * Samurai above.
 */
using UnityEngine;

public class DetectorSamurai : MonoBehaviour
{
	public Samurai samurai;

	void Awake()
	{
		samurai = gameObject.GetComponentInParent<Samurai>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			samurai.GoAttack (true);
		}
	}
}
