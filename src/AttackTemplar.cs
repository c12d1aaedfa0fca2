/*
 * While a Player-tagged collider stays in this trigger, it calls Attack(true) on the nearest
 * Templar above.
 */
using UnityEngine;

public class AttackTemplar : MonoBehaviour
{
	public Templar templar;

	void Awake()
	{
		templar = gameObject.GetComponentInParent<Templar> ();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			templar.Attack (true);
		}
	}
}
