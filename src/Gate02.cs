/*
 * Starts the Puerta02 and Llave02 pairs on their Close objects. When anything enters this 2D
 * trigger, both pairs switch to their Open objects.
 */
using UnityEngine;

public class Gate02 : MonoBehaviour
{
    public GameObject Puerta02Close;
    public GameObject Puerta02Open;
    public GameObject Llave02Close;
    public GameObject Llave02Open;

    public AudioClip sound;
    protected Transform posicion;
    public float Volum = 1.0f;

    void Start()
    {
        Puerta02Close.SetActive(true);
        Puerta02Open.SetActive(false);
        Llave02Close.SetActive(true);
        Llave02Open.SetActive(false);

        posicion = transform;
    }

    /// <summary>
    /// Nothing filters the collider, and the swap is not one-shot. Each later entry re-applies the
    /// open state and replays the clip.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        Puerta02Close.SetActive(false);
        Puerta02Open.SetActive(true);
        Llave02Close.SetActive(false);
        Llave02Open.SetActive(true);

        if (sound)
        {
            AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
        }
    }
}
