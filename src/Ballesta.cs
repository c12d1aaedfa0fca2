/*
 * A stationary shooter. Every frame it adds deltaTime to arrowTimer, and once the timer reaches
 * shootInterval it launches the arrow prefab from shotPoint toward target at arrowSpeed. When
 * health drops to zero or below, it destroys itself and adds 5 coins.
 */
using UnityEngine;

public class Ballesta : MonoBehaviour {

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
			// Unity destroys the object only after the current frame, so the coin award on the
			// next line still runs.
			Destroy (gameObject);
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
			}
		}
	}
	public void Damage(int damage)
	{
		curHealth -= damage;
	}
}
