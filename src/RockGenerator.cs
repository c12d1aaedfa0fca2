using UnityEngine;

/// <summary>
/// Level03's rock spawner. GameController03 and PlayerControlerParallax start and stop it by
/// message.
/// </summary>
public class RockGenerator : MonoBehaviour {

	public GameObject rockPrefab;
	public float interval = 1.75f;

	void CreateRock () {
		Instantiate (rockPrefab, transform.position, Quaternion.identity);
	}

	// The first rock comes at once, then one every interval.
	public void StartGenerator () {
		InvokeRepeating ("CreateRock", 0f, interval);
	}

	/// <summary>
	/// Stops new rocks; with clean, the rocks still in play are removed too.
	/// </summary>
	public void StopGenerator (bool clean = false) {
		CancelInvoke ("CreateRock");
		if (clean) {
			foreach (GameObject rock in GameObject.FindGameObjectsWithTag ("Rock")) {
				Destroy (rock);
			}
		}
	}
}
