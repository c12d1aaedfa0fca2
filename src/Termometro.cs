/*
 * A temperature gauge. TakeTemperatura and QuitTemperatura clamp tp between 0 and 100 and scale
 * the bar's height to tp/100, so 90 plus 25 gives a full bar at 100. While tp sits at 100, Update
 * sends Damage(6) to the object named Aislinn every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Termometro : MonoBehaviour {

	public Image barra;
	GameObject player;
	private float tp;
	private float maxtp = 100.0f;
	// Use this for initialization
	void Start () {
		tp = 0f;
		player = GameObject.Find ("Aislinn");
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(tp == maxtp)
		{	
			player.SendMessage("Damage",6);	
		}
	}

	public void TakeTemperatura(float amount) 
	{
		tp = Mathf.Clamp (tp + amount, 0f, maxtp);
		barra.transform.localScale = new Vector2 (1, tp / maxtp);
	}

	public void QuitTemperatura(float amount) 
	{
		tp = Mathf.Clamp (tp - amount, 0f, maxtp);
		barra.transform.localScale = new Vector2 (1, tp / maxtp);
	}
}
