/*
 * Runs one melee swing per Go call. On the next Update, if no swing is active and a sound clip is
 * assigned, it plays the clip, enables AttackTrigger and counts attackCd (0.3 s) down by frame
 * time. It then disables the trigger and clears the request. The Animator's Attacking flag mirrors
 * the swing every frame.
 */
using UnityEngine;

public class AislinnAttack : MonoBehaviour
{
    private float attackCd = 0.3f;
    private bool attacking;
    private bool go;

    private float attackTimer;
    public Collider2D AttackTrigger;


    private Animator anim;


    public AudioClip sound;
    protected Transform posicion;

    public float Volum = 1.0f;

    private void Awake()
    {
        anim = gameObject.GetComponent<Animator>();
        // The trigger starts disabled so nothing is hit before the first swing.
        AttackTrigger.enabled = false;   
    }

    // Start is called before the first frame update
    void Start()
    {
        posicion = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // With no sound assigned, the request stays pending and no swing starts.
        if (go)
            if (!attacking)
                if (sound)
                {//Attack
                    attacking = true;
                    attackTimer = attackCd;
                    AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
                    AttackTrigger.enabled = true;
                }
        if (attacking )
        {
            if (attackTimer > 0)
            {
                attackTimer -= Time.deltaTime;
            }
            else
            {
                attacking = false;
                AttackTrigger.enabled = false;
                // The request is cleared only when a swing ends, so Go calls made during a swing
                // are absorbed.
                go = false;
            }
        }
        anim.SetBool("Attacking", attacking);
    }

   


    public void Go()
    {
        go = true;
    }

}
