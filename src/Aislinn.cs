/*
 * Moves the player character from three input sources (the on-screen left/right flags, a value
 * stored by StartMoving, and the keyboard axis) and caps horizontal speed in FixedUpdate. Jumps
 * come from the Jump button in Update or from Jump(), while a groundCheck child keeps grounded
 * current. Health is clamped to maxHealth each frame, and at zero or below the current level
 * reloads with the static coin and map counters cleared. Trigger pickups change health or send
 * temperature messages to the Termometro object, and each Victory_ coroutine stores the level's
 * coins in LevelManager and PlayerPrefs before loading the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Aislinn : MonoBehaviour
{
    /// <summary>
    /// Used twice: as the base force for the on-screen buttons in Update (50 * 2.4 = 120 per frame)
    /// and as the velocity scale in Move.
    /// </summary>
    public float speed = 50f;
    /// <summary>
    /// Limit on the absolute x velocity, applied after both Move calls; Move with input 1 sets x to
    /// 50, which the clamp cuts to 3.
    /// </summary>
    public float maxSpeed = 3f;
    /// <summary>
    /// Upward force for a ground jump; the keyboard air jump in Update uses 1.25 times it (256.25),
    /// while Jump() uses it unchanged.
    /// </summary>
    public float jumpPower = 205f;
    public float multiSpeed = 2.4f;


    /// <summary>
    /// Set by groundCheck's trigger contacts and cleared here as soon as a ground jump is applied.
    /// </summary>
    public bool grounded;
    public bool canDoubleJump;
    /// <summary>
    /// Pressed-state flags from the on-screen buttons; while both are set, neither side applies
    /// force.
    /// </summary>
    private bool moveLeft;
    private bool moveRight;
    public bool jumping;

    private Rigidbody2D mybody;
    private Animator anim;
    /// <summary>
    /// Looked up by name once in Start; the Calor and Fuente pickups send their messages to it.
    /// </summary>
    private GameObject barra;

    public int maxHealth = 6;
    public int curHealth;

    /// <summary>
    /// Number of air jumps Jump() allows per ground jump; dJumpCount counts them and is reset by
    /// each ground jump.
    /// </summary>
    public int nAlloJump = 1;
    public int dJumpCount;

    /// <summary>
    /// Last value given to StartMoving; applied on every FixedUpdate until StartMoving is called
    /// again.
    /// </summary>
    private float hInput;


    // Start is called before the first frame update
    void Start()
    {
        mybody = gameObject.GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();
        curHealth = maxHealth;

        barra = GameObject.Find("Termometro");

    }

    // Update is called once per frame
    void Update()
    {
        // The Animator parameters come from physics state, so the run animation follows actual x
        // speed rather than input.
        anim.SetBool("Grounded", grounded);
        anim.SetFloat("Speed", Mathf.Abs( mybody.velocity.x ));


        if (moveLeft)
        {
           if (!moveRight)
            {
                
                mybody.AddForce(Vector2.left * speed * multiSpeed);
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }

        if (moveRight)
        {
            if (!moveLeft)
            {
                mybody.AddForce( Vector2.right * speed * multiSpeed);
                transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        // Keyboard facing uses a 0.1 dead zone. It runs after the button flips, so it wins when
        // both act in the same frame.
        if (Input.GetAxis("Horizontal") < -0.1f)
            transform.localScale = new Vector3(-1f, 1f, 1f);
        if (Input.GetAxis("Horizontal") > 0.1f)
            transform.localScale = new Vector3(1f, 1f, 1f);


        // Keyboard jump. An air jump first zeroes vertical velocity so the push does not fight a
        // fall. Unlike Jump(), it neither reads nor changes dJumpCount.
        if (Input.GetButtonDown("Jump"))
        {
            if (grounded)
            {
                mybody.AddForce(Vector2.up * jumpPower);
                canDoubleJump = true;
                grounded = false;
            }
            else
            {
                if ( canDoubleJump)
                {
                    mybody.velocity = new Vector2(mybody.velocity.x, 0.0f);
                    mybody.AddForce(Vector2.up * jumpPower * 1.25f);
                    canDoubleJump = false;
                    grounded = false;
                }
            }
        }


        // Clamp after pickups: a Heart at 6 of 6 gives 7, which is cut back to 6 here.
        if (curHealth >  maxHealth)
            curHealth = maxHealth;
        if (curHealth <= 0)
            Die();

    }



    private void FixedUpdate()
    {
        // Each Move call replaces x velocity. A held key's raw axis replaces the on-screen input
        // that StartMoving set.
        Move(hInput);

        // The raw axis is -1, 0 or 1 with no smoothing. A nonzero value overwrites the x velocity
        // set from hInput, while 0 leaves it.
        float moveInput = Input.GetAxisRaw("Horizontal");
        if (moveInput != 0f)
            Move(moveInput);

        if (mybody.velocity.x > maxSpeed)
            mybody.velocity = new Vector2(maxSpeed, mybody.velocity.y);

        if (mybody.velocity.x < -maxSpeed)
            mybody.velocity = new Vector2(-maxSpeed, mybody.velocity.y);

    }

    /// <summary>
    /// Keeps y velocity and replaces x with input * speed, so an input of 0 stops horizontal motion
    /// outright rather than slowing it.
    /// </summary>
    private void Move(float horizontalInput)
    {
        Vector2 velocity = mybody.velocity;
        velocity.x = horizontalInput * speed;
        mybody.velocity = velocity;
    }

    /// <summary>
    /// Only stores the value; movement starts at the next FixedUpdate and continues until a call
    /// with 0.
    /// </summary>
    public void StartMoving(float horizontalInput)
    {
        hInput = horizontalInput;
    }






    /// <summary>
    /// MoveLeft/MoveRight set a flag on press and UpLeft/UpRight clear it on release; Update
    /// applies force while a flag is set.
    /// </summary>
    public void MoveLeft()
    {
        moveLeft = true;
    }

    public void MoveRight()
    {
        moveRight = true;
    }

    public void UpLeft()
    {
        moveLeft = false;
    }

    public void UpRight()
    {
        moveRight = false;
    }

    /// <summary>
    /// On-screen jump. A ground jump arms canDoubleJump and resets dJumpCount. An air jump needs
    /// canDoubleJump and dJumpCount below nAlloJump. Each air jump clears canDoubleJump, and only a
    /// ground jump sets it here, so with nAlloJump at 1 or more there is one air jump per ground
    /// jump.
    /// </summary>
    public void Jump()
    {
        jumping = true;


        if (jumping)
        {
            if (grounded )
            {
                mybody.AddForce(Vector2.up * jumpPower);
                canDoubleJump = true;
                grounded = false;
                dJumpCount = 0;
            }

            else
            {
                if (canDoubleJump && dJumpCount < nAlloJump)
                {//One jump

                    canDoubleJump = false;
                    grounded = false;

                    // Vertical velocity is zeroed before the push so the air jump height does not
                    // depend on how fast the body was falling.
                    mybody.velocity = new Vector2(mybody.velocity.x, 0.0f);
                    mybody.AddForce(Vector2.up * jumpPower);

                    dJumpCount ++;
                }

            }
        }





    }


    /// <summary>
    /// Reloads the current scene by index through the legacy Application API. It then zeroes the
    /// static GameMaster.coins and MapMaster.map so the retry starts with empty counters.
    /// </summary>
    void Die()
    {
        if (curHealth <= 0)
        {
            Application.LoadLevel(Application.loadedLevel);
            GameMaster.coins = 0;
            MapMaster.map = 0;


        }
    }


    /// <summary>
    /// There is no lower bound here. A result of zero or less triggers Die in the next Update, and
    /// a negative dmg heals until the clamp there.
    /// </summary>
    public void Damage(int dmg)
    {
        curHealth -= dmg;
    }


    /// <summary>
    /// Tags are tested independently, not with else. Heart adds one health, Calor sends
    /// TakeTemperatura with 2.5 and Fuente sends QuitTemperatura with 40; each destroys the pickup.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
       if (col.CompareTag("Heart"))
        {
            Destroy(col.gameObject);
            curHealth++;
        }

        if (col.CompareTag("Calor"))
        {
            barra.SendMessage("TakeTemperatura", 2.5f);
            Destroy(col.gameObject);


        }

        if (col.CompareTag("Fuente") )
        {
            barra.SendMessage("QuitTemperatura", 40f);
            Destroy(col.gameObject);


        }


    }




    /// <summary>
    /// Waits the given seconds in scaled time, so a timeScale of 0 holds it. It then copies the
    /// coin total into LevelManager and the SavedCoinsL01 key, saves, clears the coins and loads
    /// Menu01. The other Victory_ coroutines follow the same order with their own key and scene.
    /// </summary>
    public IEnumerator Victory_01(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL01 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL01", LevelManager.coinsL01);
        PlayerPrefs.Save();
                

        GameMaster.coins = 0;
        Application.LoadLevel("Menu01");

    }

    public IEnumerator Victory_02(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL02 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL02", LevelManager.coinsL02);
        PlayerPrefs.Save();


        GameMaster.coins = 0;
        Application.LoadLevel("Menu01");

    }




    public IEnumerator Victory_04(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL04 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL04", LevelManager.coinsL04);
        PlayerPrefs.Save();


        GameMaster.coins = 0;
        Application.LoadLevel("Level04Prev");

    }


    public IEnumerator Victory_05(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL05 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL05", LevelManager.coinsL05);
        PlayerPrefs.Save();

        GameMaster.coins = 0;
        Application.LoadLevel("Menu02");

    }



    public IEnumerator Victory_06(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL06 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL06", LevelManager.coinsL06);
        PlayerPrefs.Save();

        GameMaster.coins = 0;
        Application.LoadLevel("Level06End");

    }





    public IEnumerator Victory_07(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL07 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL07", LevelManager.coinsL07);


        // This level also stores MapMaster.map under SavedMapCounter, then zeroes it along with
        // the coins.
        LevelManager.mapCounter = MapMaster.map;
        PlayerPrefs.SetInt("SavedMapCounter", LevelManager.mapCounter);

        PlayerPrefs.Save();


        GameMaster.coins = 0;
        MapMaster.map = 0;


        Application.LoadLevel("Menu03");

    }

    public IEnumerator Victory_09(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL09 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL09", LevelManager.coinsL09);
        PlayerPrefs.Save();


        GameMaster.coins = 0;
        Application.LoadLevel("Level09End");

    }


    public IEnumerator Victory_10(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL10 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL10", LevelManager.coinsL10);
        PlayerPrefs.Save();


        GameMaster.coins = 0;
        Application.LoadLevel("Menu04");

    }


    public IEnumerator Victory_12(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        LevelManager.coinsL12 = GameMaster.coins;
        PlayerPrefs.SetInt("SavedCoinsL12", LevelManager.coinsL12);
        PlayerPrefs.Save();


        GameMaster.coins = 0;
        Application.LoadLevel("Level13");

    }
}
