/*
 * Swaps Puerta04 and Llave04 from Close to Open on any 2D trigger entry. Start sets the closed
 * state first, so the scene need not be saved that way.
 */
using UnityEngine;

public class Gate04 : MonoBehaviour
{
    public GameObject Puerta04Close;
    public GameObject Puerta04Open;
    public GameObject Llave04Close;
    public GameObject Llave04Open;

    public AudioClip sound;
    protected Transform posicion;
    public float Volum = 1.0f;

    void Start()
    {
        Puerta04Close.SetActive(true);
        Puerta04Open.SetActive(false);
        Llave04Close.SetActive(true);
        Llave04Open.SetActive(false);

        posicion = transform;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        Puerta04Close.SetActive(false);
        Puerta04Open.SetActive(true);
        Llave04Close.SetActive(false);
        Llave04Open.SetActive(true);

        // Volum is passed to PlayClipAtPoint unchanged. The default 1.0 is full volume, and the
        // clip plays at the cached position of this transform.
        if (sound)
        {
            AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
        }
    }
}
