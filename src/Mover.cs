/*
 * Bobs the object vertically by translating along MovingDirection by smoothDeltaTime * speed each
 * physics step. It turns down above y = 3 and up below y = 0.5.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;

public class Mover : MonoBehaviour
{
    public float speed;

    private Vector3 MovingDirection = Vector3.up;

    void FixedUpdate()
    {
        transform.Translate(MovingDirection*Time.smoothDeltaTime*speed);
        if (transform.position.y > 3)
            MovingDirection = Vector3.down;
        else if (transform.position.y < 0.5f)
            MovingDirection = Vector3.up;

    }


}
