/*
 * Moves this object vertically at speed units per second. It turns downward once its y reaches
 * pos1 and upward once y falls to pos2.
 */
using UnityEngine;

public class Elevator : MonoBehaviour {

	public float speed;

	public float pos1;
	public float pos2;

	public bool dirUp = true;

	// Update is called once per frame
	void Update () 
	{
		if (dirUp) 
		{
			transform.Translate(Vector2.up*speed*Time.deltaTime);
		}else{
			transform.Translate(-Vector2.up*speed*Time.deltaTime);
		}
		
		if(transform.position.y>= pos1)
		{
			dirUp = false;
		}
		
		if(transform.position.y <= pos2)
		{
			dirUp = true;
		}
	
	}
}
