/*
 * Melee enemy whose range check and walking run only when GoAttack is called. Update mirrors its
 * flags to the Animator and publishes current health to KyleMaster.live every frame. At zero
 * health it destroys itself and sets LevelManager.KyleDead to 1 instead of adding coins. Attack
 * launches sword hit prefabs at the Player on a timer.
 */
using UnityEngine;

public class Kyle : MonoBehaviour
{
	/// <summary>
	/// Start copies maxHealth into curHealth, so maxHealth alone determines the starting health.
	/// </summary>
	public int curHealth = 1000;
	public int maxHealth = 1000;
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
		anim.SetBool("Awake", awake);
		anim.SetBool("Attack", attack);
		anim.SetBool("Run", run);
		// Written before the death check, so KyleMaster.live also receives the final zero or
		// negative value in the frame the object is destroyed.
		KyleMaster.live = curHealth;
		if (curHealth <= 0) {
			Destroy (gameObject);
			LevelManager.KyleDead = 1;
		}
	}

	public void GoAttack(bool go)
	{
		// Signed x offset, positive when the player is to the left. Strictly inside wakeRange it
		// attacks in place. Strictly between wakeRange and goAttack it walks toward the player.
		// Exactly at wakeRange the flags are left as they were.
		distance = transform.position.x - target.transform.position.x; 
		distanceABS = Mathf.Abs (distance);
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
		if (distanceABS < goAttack && distanceABS > wakeRange) {
			run = true;
			if (run) {
				// Example with wakeRange 2 and goAttack 6: distance 4 moves myBody left at speed
				// units per second and mirrors it to x scale -1.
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
		// Accumulates across calls and resets only after a spawn. With attackInterval 0.5 and
		// deltaTime 0.02, the 25th call with attacking true fires.
		attacktimer += Time.deltaTime;
		if (attacktimer >= attackInterval)
		{
			// Normalised flattened offset: (-3,4) becomes (-0.6,0.8), so swordSpeed 10 gives
			// velocity (-6,8).
			Vector2 direction = target.transform.position - transform.position;
			direction.Normalize ();
			if(attacking)
			{
				attack = true;
				GameObject swordAttack = Instantiate (swordhit, HitPoint.transform.position, HitPoint.transform.rotation);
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
