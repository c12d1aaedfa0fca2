using UnityEngine;

/// <summary>
/// Counts the enemy ships destroyed in Level11.
/// </summary>
public class ShipMaster : MonoBehaviour {

	public static int ships;
}
