/*
 * A 30-coin pickup. Any collider entering plays the optional sound, but only the player adds the
 * coins and destroys caldero.
 */
using UnityEngine;

public class Caldero : MonoBehaviour {

	public AudioClip sound;
	public GameObject caldero;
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
			AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
		}
		if (col.CompareTag("Player"))
		{
			GameMaster.coins += 30;
			Destroy(caldero);
		}
	}
}
