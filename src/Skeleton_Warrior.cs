/*
 * Drives a melee enemy whose chase logic is in the public GoAttack method, not in Update. GoAttack
 * takes the horizontal gap to the Player-tagged object, sets the awake, attack and run flags, and
 * steps myBody toward the player within the chase band. Attack throws the swordhit prefab on a
 * timer. Update only feeds the flags to the Animator and destroys the object when health runs out,
 * so the flags change only through GoAttack and Attack.
 */
using UnityEngine;

public class Skeleton_Warrior : MonoBehaviour
{
    public int curHealth;
    public int maxHealth;
    public float distance;
    public float distanceABS;
    /// <summary>
    /// Chasing happens only for wakeRange &lt; gap &lt; goAttack, so goAttack must exceed wakeRange
    /// for any chase.
    /// </summary>
    public float goAttack;
    public float wakeRange;
    public float attacktimer;
    public float attackInterval;
    public float swordSpeed;
    public float speed;
    public bool attack;
    public bool run;
    public Transform target;
    private Animator anim;
    private GameMaster gm;
    public GameObject swordhit;
    public Transform HitPoint;
    public GameObject myBody;
    public AudioClip sound;
    public float Volum = 1.0f;
    protected Transform posicion;
    public bool awake = true;

    // Use this for initialization
    void Awake()
    {
        // Runs before Start; needs a GameMaster-tagged object or GetComponent is called on null.
        anim = gameObject.GetComponent<Animator>();
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }
    private void Start()
    {
        curHealth = maxHealth;
        // Throws if no Player-tagged object exists when Start runs.
        target = GameObject.FindGameObjectWithTag("Player").transform;
        posicion = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // These flags are not changed in Update; the Animator sees whatever GoAttack or Attack
        // last set.
        anim.SetBool("Awake", awake);
        anim.SetBool("Attack", attack);
        anim.SetBool("Run", run);

        if (curHealth <= 0)
        {
            // The removal is deferred, so the coin award runs, and once only since Update then
            // stops.
            Destroy(gameObject);
            GameMaster.coins += 5;
        }
    }

    public void GoAttack(bool go)
    {
        // Signed x gap, positive when the enemy is right of the player.
        distance = transform.position.x - target.transform.position.x;
        distanceABS = Mathf.Abs(distance);

        if (distanceABS < wakeRange)
        {
            awake = true;
            attack = true;
            run = false;
        }

        // A gap equal to wakeRange hits neither branch, so the flags stay as before.
        if (distanceABS > wakeRange)
        {
            awake = false;
            attack = false;
            run = false;
        }

        // Example: wakeRange 2, goAttack 7, enemy x 0, player x 4 gives distance -4, so run is set
        // and the body moves right by speed * deltaTime.
        if (distanceABS < goAttack && distanceABS > wakeRange)
        {
            run = true;

            if (run == true)
            {
                if (distance > 0)
                {
                    myBody.transform.Translate(Vector2.left * Time.deltaTime * speed);
                    // localScale is replaced, mirroring the body to face left with y and z set to
                    // 1.
                    myBody.transform.localScale = new Vector3(-1, 1, 1);
                }
                if (distance < 0)
                {
                    myBody.transform.Translate(Vector2.right * Time.deltaTime * speed);
                    myBody.transform.localScale = new Vector3(1, 1, 1);
                }
            }
        }
    }
    public void Attack(bool attacking)
    {
        // Counts per call; while attacking is false the timer keeps accumulating, so the next true
        // call past the interval strikes immediately.
        attacktimer += Time.deltaTime;

        if (attacktimer >= attackInterval)
        {
            // The z offset is dropped and the direction normalized: offset (3,4) with swordSpeed
            // 10 gives (6,8).
            Vector2 direction = target.transform.position - transform.position;
            direction.Normalize();

            if (attacking == true)
            {
                attack = true;
                GameObject swordAttack = Instantiate(swordhit, HitPoint.transform.position, HitPoint.transform.rotation);
                // Requires a Rigidbody2D on the swordhit prefab.
                swordAttack.GetComponent<Rigidbody2D>().velocity = direction * swordSpeed;
                attacktimer = 0;
                AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
            }
        }
        anim.SetBool("Attack", attack);
    }
    public void Damage(int damage)
    {
        // Health is not clamped; Update reacts to any value at or below zero.
        curHealth -= damage;
    }

}
