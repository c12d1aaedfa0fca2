/*
 * Ranged enemy that flags itself awake when the target is within wakeRange and fires arrow prefabs
 * at it each time Attack's timer elapses. Update feeds the awake and shot flags to the Animator
 * every frame. On zero health it destroys the object and adds 5 coins.
 */
using UnityEngine;

public class IslamArcher : MonoBehaviour
{
	public int curHealth;
	public int maxHealth;
	public float distance;
	public float wakeRange;
	public float shootInterval;
	public float arrowSpeed;
	public float arrowTimer;
	public bool awake = true;
	public bool shot;
	public GameObject arrow;
	/// <summary>
	/// Not set anywhere in this class, so it has to be assigned before the first Update.
	/// </summary>
	public Transform target;
	private Animator anim;
	public Transform shotPoint;
	private GameMaster gm;
	public float Volum = 1;
	public AudioClip sound;
	protected Transform posicion;

	void Awake()
	{
		anim = gameObject.GetComponent<Animator>();
		gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
	}

	void Start()
	{
		curHealth = maxHealth;
		posicion = transform;
	}

	void Update()
	{
		// These values come from the previous frame, since RangeCheck and the shot logic run
		// afterwards.
		anim.SetBool("Awake", awake);
		anim.SetBool("Shot", shot);
		RangeCheck ();
		// Shot turns on only for a target to the right at exactly the same y, and turns off for
		// any target to the left. Otherwise it keeps its value.
		if (target.transform.position.x > transform.position.x) {
			if (target.transform.position.y == transform.position.y) {
				shot = true;
			}
		}
		if (target.transform.position.x < transform.position.x) {
			shot = false;
		}
		if (curHealth <= 0) {
			Destroy (gameObject);
			GameMaster.coins += 5;
		}
	}

	void RangeCheck()
	{
		distance = Vector3.Distance (transform.position, target.transform.position);
		// A distance exactly equal to wakeRange matches neither test and leaves awake unchanged.
		if (distance < wakeRange) {
			awake = true;
		}
		if (distance > wakeRange) {
			awake = false;
		}
	}

	public void Attack(bool attacking)
	{
		shot = true;
		// The timer accumulates per call: with shootInterval 0.4 and deltaTime 0.02, every 20th
		// call fires and zeroes it. If attacking is false, it grows without resetting.
		arrowTimer += Time.deltaTime;
		if (arrowTimer >= shootInterval)
		{
			// Normalised flattened offset: (6,8) becomes (0.6,0.8), so arrowSpeed 10 gives
			// velocity (6,8).
			Vector2 direction = target.transform.position - transform.position;
			direction.Normalize ();
			if(attacking)
			{
				GameObject newArrow = Instantiate (arrow, shotPoint.transform.position, shotPoint.transform.rotation);
				newArrow.GetComponent<Rigidbody2D>().velocity = direction * arrowSpeed;
				arrowTimer = 0;
				AudioSource.PlayClipAtPoint (sound, posicion.position, Volum);
			}
		}
		anim.SetBool("Shot", shot);
	}

	public void Damage(int damage)
	{
		// Health can fall below zero; the check in Update uses at-or-below zero.
		curHealth -= damage;
	}
}
