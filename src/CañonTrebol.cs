/*
 * Fires copies of the arrow prefab from shotPoint toward target. Each frame adds deltaTime to
 * arrowTimer and then draws a new random shootInterval between 0.1 and 30 seconds, so the
 * threshold changes every frame rather than once per shot.
 */
using UnityEngine;

public class CañonTrebol : MonoBehaviour
{

    public float arrowSpeed;
    public float arrowTimer;
    public float shootInterval;

    public Transform target;
    public GameObject arrow;
    public Transform shotPoint;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        Attack(true);
        shootInterval = Random.Range(0.1f, 30f);

    }

    private void Attack(bool attacking)
    {
        arrowTimer += Time.deltaTime;

        if ( arrowTimer >= shootInterval)
        {
            Vector2 direction = target.transform.position - transform.position;
            direction.Normalize();

            if (attacking )
            {
                GameObject bullet = Instantiate(arrow, shotPoint.transform.position, shotPoint.transform.rotation);
                // Speed is the unit direction times arrowSpeed times 0.1; an arrowSpeed of 50
                // gives 5 units per second.
                bullet.GetComponent<Rigidbody2D>().velocity = direction * arrowSpeed * 0.1f;


                // The timer resets only when a shot is fired.
                arrowTimer = 0;
            }

        }

    }
}
