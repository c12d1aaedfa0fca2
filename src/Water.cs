/*
 * Water that moves vertically at speed, turning down at y of pos1 or more and up at y of pos2 or
 * less. It deals 6 damage to the Aislinn cached at start whenever a player-tagged collider enters.
 */
using UnityEngine;

public class Water : MonoBehaviour {

	public float speed;

	public float pos1;
	public float pos2;

	private Aislinn aislinn;

	public bool dirUp = true;

	void Start () 
	{
		aislinn = GameObject.FindGameObjectWithTag ("Player").GetComponent<Aislinn> ();
	
	}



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

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.CompareTag("Player"))
		{
			aislinn.Damage (6);
		}

	}
}
