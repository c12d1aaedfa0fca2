using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Counts the enemy ships destroyed in Level11. The count is the level's score for M04, and 40
/// ships end the level.
/// </summary>
public class ShipMaster : MonoBehaviour {

	public static int ships;
	public Text pointsText;

	// Each Level11 starts its count at 0, whatever a crash on the last reload added.
	void Start () {
		ships = 0;
	}

	void Update () {
		pointsText.text = string.Empty + ships;

		// Saved as it climbs, like the runner's score, under the key that M04 reads.
		if (ships >= PlayerPrefs.GetInt ("SavedCoinsL11", 0)) {
			LevelManager.coinsL11 = ships;
			PlayerPrefs.SetInt ("SavedCoinsL11", ships);
		}

		// 40 is the top of M04's bands: the count starts over and the level's dialogue follows.
		if (ships >= 40) {
			ships = 0;
			SceneManager.LoadScene ("Level11End");
		}
	}
}
