/*
 * Shows the static lives count each frame and loads Level11 once it drops to zero or below.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LivesMaster : MonoBehaviour {

	public static int lives;
	public Text pointsText;

	void Update () {
		pointsText.text = string.Empty + lives;

		if (lives <= 0) {
			SceneManager.LoadScene ("Level11");
		}
	}
}
