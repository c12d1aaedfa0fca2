/*
 * A one-coin pickup. When the player enters, it plays the optional sound at this object's
 * position, adds 1 to GameMaster.coins and destroys coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	public AudioClip sound;
	public GameObject coin;
	protected Transform posicion;
	public float Volum = 1.0f;

	// Use this for initialization
	void Start ()
	{
		posicion = transform;
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			if (sound) 
			{
				AudioSource.PlayClipAtPoint (sound, posicion.position, Volum);
			}
			GameMaster.coins += 1;
			Destroy(coin);
		}
	}
}
