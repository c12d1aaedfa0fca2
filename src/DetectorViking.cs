/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * Viking above.
 */
using UnityEngine;

public class DetectorViking : MonoBehaviour
{
	public Viking viking;

	void Awake()
	{
		viking = gameObject.GetComponentInParent<Viking>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			viking.GoAttack (true);
		}
	}
}
