/*
 * While a Player-tagged collider stays in this trigger, it calls Attack(true) on the nearest
 * Skeleton_Warrior up the hierarchy.
 */
using UnityEngine;

public class AttackSkeletonWarrior : MonoBehaviour
{
	public Skeleton_Warrior skeleton;

	void Awake()
	{
		skeleton = gameObject.GetComponentInParent<Skeleton_Warrior>();
	}

	void OnTriggerStay2D(Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			skeleton.Attack (true);
		}
	}
}
