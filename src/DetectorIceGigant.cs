/*
 * While a Player-tagged collider stays in this trigger, it calls GoAttack(true) on the nearest
 * IceGigant.
 */
using UnityEngine;

public class DetectorIceGigant : MonoBehaviour
{

	public IceGigant iceGigant;

	void Awake()
	{
		iceGigant = gameObject.GetComponentInParent<IceGigant>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			iceGigant.GoAttack (true);
		}
	}
}
