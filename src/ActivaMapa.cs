/*
 * When the player enters this trigger, adds 1 to both static map counters and destroys the
 * assigned map object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivaMapa : MonoBehaviour {

    public GameObject mapaOb;
	protected Transform posicion;

    // Use this for initialization
    void Start ()
	{
		posicion = transform;
    }

	private void OnTriggerEnter2D(Collider2D col)

	{

		if (col.CompareTag("Player"))
		{
			MapMaster.map += 1;
			LevelManager.mapCounter += 1;
			Destroy (mapaOb);
			
		} 

	}

}
