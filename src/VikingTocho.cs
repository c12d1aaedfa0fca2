/*
 * Controls one enemy that throws a sword projectile. Update copies the awake, attack and run flags
 * to the Animator each frame. When health drops to zero or below, it destroys the enemy and adds
 * 10 to GameMaster.coins. GoAttack sets the flags from the horizontal distance to the player and
 * walks toward it, Attack launches the projectile on a timer, and Damage lowers health.
 */
using UnityEngine;

public class VikingTocho : MonoBehaviour {

    public bool awake = true;
    public int curHealth;
    public int maxHealth = 100;
    public float distance;
    public float distanceABS;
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
    protected Transform posicion;
    public float Volum = 1.0f;

    void Awake()
    {
        anim = gameObject.GetComponent<Animator>();
        // Needs an object tagged GameMaster with a GameMaster component, and Start likewise needs
        // one tagged Player.
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
        
    }

    // Use this for initialization
    void Start()
    {
        curHealth = maxHealth;
        target = GameObject.FindGameObjectWithTag("Player").transform;
        posicion = transform;
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("Awake", awake);
        anim.SetBool("Attack", attack);
        anim.SetBool("Run", run);
        if (curHealth <= 0)
        {
            // Destroy takes effect at the end of the frame, so the coin award on the next line
            // still runs.
            Destroy(gameObject);
            GameMaster.coins += 10;
        }
    }

    public void GoAttack(bool go)
    {
        // A positive value means this enemy is to the right of the target. Only x is compared, so
        // any height difference is ignored.
        distance = transform.position.x - target.transform.position.x;
        distanceABS = Mathf.Abs(distance);

        if (distanceABS < wakeRange)
        {
            awake = true;
            attack = true;
            run = false;
        }

        if (distanceABS > wakeRange)
        {
            awake = false;
            attack = false;
            run = false;
        }

        // Chasing needs goAttack to be above wakeRange. Example: with wakeRange 2 and goAttack 6,
        // a target 4 units to the left first has its flags cleared by the block above. Run is then
        // set, the body moves left and faces -1 on x.
        if (distanceABS < goAttack && distanceABS > wakeRange)
        {
            run = true;

            if (run == true)
            {
                if (distance > 0)
                {
                    myBody.transform.Translate(Vector2.left * Time.deltaTime * speed);
                    myBody.transform.localScale = new Vector3(-1f, 1, 1);
                }
                if (distance < 0)
                {
                    myBody.transform.Translate(Vector2.right * Time.deltaTime * speed);
                    myBody.transform.localScale = new Vector3(1f, 1, 1);
                }
            }
        }
    }

    public void Attack(bool attacking)
    {
        // The timer keeps growing while attacking is false and resets only when a projectile is
        // launched. The first true call after a wait therefore fires at once.
        attacktimer += Time.deltaTime;

        if (attacktimer >= attackInterval)
        {
            // Aims from this enemy toward the target and normalizes the vector, so swordSpeed
            // alone sets the projectile's speed.
            Vector2 direction = (target.transform.position - transform.position);
            direction.Normalize();

            if (attacking == true)
            {
                attack = true;
                GameObject spell = Instantiate(swordhit, HitPoint.transform.position, HitPoint.transform.rotation);
                spell.GetComponent<Rigidbody2D>().velocity = direction * swordSpeed;
                attacktimer = 0;
                AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
            }

            }
        anim.SetBool("Attack", attack);
    }

    public void Damage(int damage)
    {
        curHealth -= damage;
    }
}
