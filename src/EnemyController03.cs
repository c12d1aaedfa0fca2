using UnityEngine;

public class EnemyController03 : MonoBehaviour {

	Rigidbody2D rb2d;
	public float velocity = 2;

	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D>();
		// Set once. The rock keeps drifting left until it enters a DestroyerRock trigger.
		rb2d.velocity = Vector2.left * velocity;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{if(other.gameObject.tag == "DestroyerRock"){
			Destroy(gameObject);
		}
	}
}
