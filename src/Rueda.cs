/*
 * Moves this object horizontally at speed units per second. It reverses left once x reaches pos1
 * and right once x drops to pos2.
 */
using UnityEngine;

public class Rueda : MonoBehaviour {

	public float speed;

	public float pos1;
	public float pos2;

	public bool dirRight = true;


	void Update () 
	{
		if (dirRight) 
		{
			transform.Translate(Vector2.right*speed*Time.deltaTime);
		}else{
			transform.Translate(-Vector2.right*speed*Time.deltaTime);
		}

		if(transform.position.x>= pos1)
		{
			dirRight = false;
		}

		if(transform.position.x <= pos2)
		{
			dirRight = true;
		}

	}
}
