/*
 * While a Player-tagged collider stays in this trigger, it calls Attack(true) on the nearest
 * VikingAxes component above.
 */
using UnityEngine;

public class AttackVikingAxes : MonoBehaviour
{
	public VikingAxes vikingAxes;

	void Awake()
	{
		vikingAxes = gameObject.GetComponentInParent<VikingAxes>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			vikingAxes.Attack (true);
		}
	}
}
