/*
 * Melee enemy that measures horizontal distance to the Player each frame. It stands and flags
 * attacking inside wakeRange, walks its body toward the player between wakeRange and goAttack, and
 * idles beyond that. Sword hit prefabs launch only when the public Attack is called and its timer
 * has elapsed. At zero health it is destroyed and adds 5 coins.
 */
using UnityEngine;

public class CristianSoldier : MonoBehaviour
{
	public int curHealth;
	public int maxHealth;
	public float distance;
	public float distanceABS;
	public float goAttack;
	public float wakeRange;
	public float attacktimer;
	public float attackInterval;
	public float swordSpeed;
	public float speed;
	public bool awake = true;
	public bool attack;
	public bool run;
	public Transform target;
	private Animator anim;
	private GameMaster gm;
	public GameObject swordhit;
	public Transform HitPoint;
	public GameObject myBody;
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
		target = GameObject.FindGameObjectWithTag("Player").transform;
		posicion = transform;
	}

	void Update()
	{
		// The Animator receives last frame's flags, because RangeCheck and RangeGoAttack run after
		// these calls.
		anim.SetBool("Awake", awake);
		anim.SetBool("Attack", attack);
		anim.SetBool("Run", run);
		RangeCheck();
		RangeGoAttack (false);
		if (curHealth <= 0) {
			Destroy (gameObject);
			GameMaster.coins += 5;
		}
	}

	void RangeCheck()
	{
		// Only the x axis counts. A positive value means the player is to the left, which
		// RangeGoAttack uses to pick the walking direction.
		distance = transform.position.x - target.transform.position.x; 
		distanceABS = Mathf.Abs (distance);
		// At exactly wakeRange neither branch runs and all three flags keep their old values.
		if (distanceABS < wakeRange) {
			awake = true;
			attack = true;
			run = false;
		}
		if (distanceABS > wakeRange) {
			awake = false;
			attack = false;
			run = false;
		}
	}

	void RangeGoAttack(bool detector = false)
	{
		// Example with wakeRange 2 and goAttack 6: a player 4 units to the left makes RangeCheck
		// clear the flags. This block then sets run, moves myBody left by speed per second, and
		// mirrors it with x scale -1. At 1.5 units it attacks in place; at 8 it idles.
		if (distanceABS < goAttack && distanceABS > wakeRange) {
			run = true;
			if (run) {
				if (distance > 0) {
					myBody.transform.Translate (Vector2.left * Time.deltaTime * speed);
					myBody.transform.localScale = new Vector3 (-1, 1, 1);
				}
				if (distance < 0) {
					myBody.transform.Translate (Vector2.right * Time.deltaTime * speed);
					myBody.transform.localScale = new Vector3 (1, 1, 1);
				}
			}
		}
	}

	public void Attack(bool attacking)
	{
		// Spawning needs attackInterval to accumulate over calls. With interval 1 and deltaTime
		// 0.02, that takes 50 calls. The attack flag set here is recomputed by RangeCheck next
		// frame.
		attacktimer += Time.deltaTime;
		if (attacktimer >= attackInterval)
		{
			Vector2 direction = target.transform.position - transform.position;
			direction.Normalize ();
			if(attacking)
			{
				attack = true;
				GameObject swordAttack = Instantiate (swordhit, HitPoint.transform.position, HitPoint.transform.rotation);
				// The normalised 2D direction times swordSpeed: an offset of (3,4) with swordSpeed
				// 5 gives velocity (3,4).
				swordAttack.GetComponent<Rigidbody2D>().velocity = direction * swordSpeed;
				attacktimer = 0;
				AudioSource.PlayClipAtPoint (sound, posicion.position, Volum);
			}
		}
		anim.SetBool("Attack", attack);
	}

	public void Damage(int damage)
	{
		curHealth -= damage;
	}
}
