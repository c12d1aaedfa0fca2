/*
 * Turns this object toward the PlayerShip-tagged object at up to 90 degrees per second, searching
 * for it by tag each frame until one is found.
 */
using UnityEngine;

public class FacesPlayer : MonoBehaviour {

	Transform player;
	float rotSpeed = 90f;
	
	void Update () {
		if (player == null) {
			GameObject go = GameObject.FindGameObjectWithTag ("PlayerShip");
			if (go != null) {
				player = go.transform;
			}
		}
		if (player == null) {
			return;
		}
		Vector3 dir = player.position - transform.position;
		dir.Normalize ();

		// Subtracting 90 aims the local up axis: a player straight to the right gives 0 − 90 = −90
		// degrees.
		float zAngle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg - 90;
		Quaternion desiredRot = Quaternion.Euler (0, 0, zAngle);

		transform.rotation = Quaternion.RotateTowards (transform.rotation, desiredRot, rotSpeed * Time.deltaTime);

	}
}
