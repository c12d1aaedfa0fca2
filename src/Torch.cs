/*
 * A torch countdown. Player contact sets LevelManager.torchCounter to 1, and from then on Update
 * shows BarraTorch and counts time down from 11 seconds, writing the whole seconds to UIText and
 * TorchMaster.torch. When those reach 0, TorchStop resets the torch.
 */
using UnityEngine;
using UnityEngine.UI;

public class Torch : MonoBehaviour {
	public GameObject torch;
	public GameObject BarraTorch;
	protected Transform posicion;
	public Text UIText;
	public int tiempoToText;
	public float time = 11.0f;

	// Use this for initialization
	void Start ()
	{
		BarraTorch.SetActive (false);
		posicion = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (LevelManager.torchCounter == 1 )
		{
			BarraTorch.SetActive (true);
			TorchCrono ();
		}
		if (tiempoToText <=0)
		{
			TorchStop();
		}

	
	}

	void TorchCrono()
	{
		time -= Time.deltaTime;
		// The cast truncates, so 0.7 seconds left already shows 0 and stops the torch.
		tiempoToText = (int)time;
		UIText.text = tiempoToText.ToString ();
		TorchMaster.torch = tiempoToText;
	}

	void TorchStop()
	{
		time = 11.0f;
		BarraTorch.SetActive (false);
		LevelManager.torchCounter = 0;
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.CompareTag ("Player"))
						{
								LevelManager.torchCounter = 1;

						}

	}


}
