/*
 * Destroys this object when a trigger collider tagged Trebol enters it.
 */
using UnityEngine;

public class Trebol : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.isTrigger && col.CompareTag("Trebol"))
            Destroy(gameObject);

    }
}
