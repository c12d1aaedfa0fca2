using UnityEngine;

public class CajaMapa : MonoBehaviour {

	public int curHealth;
	public int maxHealth;
	
	// Use this for initialization
	void Start ()
	{
		// Starts with full health.
		curHealth = maxHealth;
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		if (curHealth <= 0)
		{
			// The box is removed once damage brings its health to zero or below.
			Destroy (gameObject);
		}
	}
	public void Damage(int damage)
	{
		curHealth -= damage;
	}
}
