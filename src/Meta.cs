using UnityEngine;

/// <summary>
/// A level's finish. When the player enters, it starts the level's Victory routine on Aislinn,
/// which waits the given seconds, saves the coins and loads the next scene.
/// </summary>
public class Meta : MonoBehaviour {

	public string victory = "Victory_01";
	public int seconds = 2;

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.CompareTag ("Player")) {
			col.GetComponent<Aislinn> ().StartCoroutine (victory, seconds);
		}
	}
}
