/*
 * Each frame, moves this object to the target's x and y while keeping its own z.
 */
using UnityEngine;

public class CameraFollowShot : MonoBehaviour {

	public Transform myTarget;

	void Update () 
	{
		if (myTarget != null) {
			Vector3 requiredLocation = myTarget.position;
			requiredLocation.z = transform.position.z;
			transform.position = requiredLocation;
		}
	}
}
