/*
 * Drives a stationary ranged enemy. Each frame RangeCheck sets awake from the straight-line
 * distance to target, and Update sets the shot animation flag from which side of the enemy the
 * target is on. The public Attack method fires the arrow prefab on a timer, and Damage lowers
 * curHealth until Update destroys the object and adds coins. Start does not look up target, so it
 * has to be assigned before the first Update reads it.
 */
using UnityEngine;

public class NinjaShuriken : MonoBehaviour
{
    public int curHealth;
    public int maxHealth;
    public float distance;
    public float wakeRange;
    public float shootInterval;
    public float arrowSpeed;
    public float arrowTimer;
    public bool shot;
    public bool awake = true;
    public GameObject arrow;
    public Transform target;
    private Animator anim;

    public Transform shotPoint;
    private GameMaster gm;
    public AudioClip sound;
    public float Volum = 1.0f;
    protected Transform posicion;

    // Use this for initialization
    void Awake()
    {
        // An object tagged GameMaster must exist, or GetComponent is called on null and throws.
        anim = gameObject.GetComponent<Animator>();
        gm = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>();
    }

    private void Start()
    {
        curHealth = maxHealth;
        posicion = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Set before this frame's checks, so the Animator shows the flags from the previous frame.
        anim.SetBool("Awake", awake);
        anim.SetBool("Shot", shot);

        RangeCheck();

        // shot turns on only when the target is to the right and at exactly the same y, a float
        // equality; a target to the left turns it off, and in every other case it keeps its value.
        if (target.transform.position.x > transform.position.x)
        {
            if (target.transform.position.y == transform.position.y)
            {
                shot = true;
            }
        }

        if (target.transform.position.x < transform.position.x)
        {
            shot = false;
        }

        if (curHealth <= 0)
        {
            // Destroy is deferred to the end of the frame, so the 5 coins are still added, and
            // only once because Update stops afterwards.
            Destroy(gameObject);
            GameMaster.coins += 5;
        }
    }

    void RangeCheck()
    {
        // Euclidean distance over all axes, not a horizontal gap; at exactly wakeRange awake keeps
        // its previous value.
        distance = Vector3.Distance(transform.position, target.transform.position);

        if (distance < wakeRange)
        {
            awake = true;
        }

        if (distance > wakeRange)
        {
            awake = false;
        }
    }

    public void Attack(bool attacking)
    {
        // shot is raised before the timer test, so each call shows the shot animation even when no
        // arrow spawns.
        shot = true;

        // Time accumulates per call; with attacking false it keeps counting, so the first true
        // call after the interval fires immediately.
        arrowTimer += Time.deltaTime;

        if (arrowTimer >= shootInterval)
        {
            // Unit vector from this object's origin to the target, e.g. offset (-6,8) with
            // arrowSpeed 5 gives velocity (-3,4).
            Vector2 direction = target.transform.position - transform.position;
            direction.Normalize();

            if (attacking == true)
            {
                GameObject shotArrow = Instantiate(arrow, shotPoint.transform.position, shotPoint.transform.rotation);
                shotArrow.GetComponent<Rigidbody2D>().velocity = direction * arrowSpeed;
                arrowTimer = 0;
                AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
            }
        }
        anim.SetBool("Shot", shot);
    }

    public void Damage(int damage)
    {
        // Not clamped; Update handles any result at or below zero.
        curHealth -= damage;
    }

}
