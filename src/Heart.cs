/*
 * Plays the optional sound at this object's position whenever any collider enters its trigger, and
 * does nothing else here.
 */
using UnityEngine;

public class Heart : MonoBehaviour {

	public AudioClip sound;
	protected Transform posicion;
	public float Volum = 1.0f;

	// Use this for initialization
	void Start ()
	{
		posicion = transform;
	}

	void OnTriggerEnter2D (Collider2D col)
	{
				if (sound) 
				{
						AudioSource.PlayClipAtPoint (sound, posicion.position, Volum);
				}
		}


}
