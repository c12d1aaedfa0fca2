/*
 * A stationary launcher. Every frame arrowTimer grows by deltaTime, and when it reaches
 * shootInterval a projectile leaves shotPoint toward target at arrowSpeed and the sound plays at
 * the target's position. When health reaches zero it destroys itself and adds 5 coins.
 */
using UnityEngine;

public class Catapult : MonoBehaviour {

	public int curHealth;
	public int maxHealth;
	public float arrowSpeed;
	public float arrowTimer;
	public float shootInterval;
	public Transform target;
	public GameObject arrow;
	public Transform shotPoint;

	public AudioClip sound;
	protected Transform posicion;
	public float Volum = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		curHealth = maxHealth;
	}
	


	// Update is called once per frame
	void Update ()
	{
		Attack (true);

		if (curHealth <= 0)
		{
			Destroy (gameObject);
			// This still runs despite the Destroy above, because Unity removes the object only at
			// the end of the current frame.
			GameMaster.coins += 5;
		}
	}
	
	void Attack(bool attacking)
	{
		arrowTimer += Time.deltaTime;
		if (arrowTimer >= shootInterval) 
		{
			Vector2 direction = target.transform.position - transform.position;
			direction.Normalize ();
			
			if (attacking) 
			{
				GameObject fire = Instantiate(arrow, shotPoint.transform.position, shotPoint.transform.rotation);
				fire.GetComponent<Rigidbody2D>().velocity = direction *arrowSpeed;
				arrowTimer = 0;
				AudioSource.PlayClipAtPoint(sound, target.position, Volum);
			}
		}
	}
	public void Damage(int damage)
	{
		curHealth -= damage;
	}
}
