using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Shows the static coin total, shared by every scene.
/// </summary>
public class GameMaster : MonoBehaviour {

    public Text pointsText;

    public static int coins;

	
	// Update is called once per frame
	void Update () {

        // Rewritten every frame so coin changes from any script appear at once.
        pointsText.text = "" + coins;
	
	}
}
