/*
 * Drives the parent Aislinn's grounded flag from any collider touching this trigger, whatever its
 * tag. Entering and staying set it true and any exit sets it false, so leaving one of two
 * overlapping colliders clears it until the next stay callback.
 */
using UnityEngine;

public class groundCheck : MonoBehaviour
{
    private Aislinn aislinn;

    private void Start()
    {
        aislinn = gameObject.GetComponentInParent<Aislinn>();
    }


    private void OnTriggerEnter2D(Collider2D collider)
    {
        aislinn.grounded = true;
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
        aislinn.grounded = true;
    }

    private void OnTriggerExit2D(Collider2D collider)
    {
        aislinn.grounded = false;
    }
}
