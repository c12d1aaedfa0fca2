using UnityEngine;

using UnityEngine.UI;

public class KyleMaster : MonoBehaviour {

    public Text liveText;

    /// <summary>
    /// Static, so the count survives scene loads.
    /// </summary>
    public static int live;

    public GameObject portal;

    private Aislinn aislinn;

	// Update is called once per frame
	void Update () {

        liveText.text = "" + live;

        // Health at zero or below shows the portal.
        if (live <= 0)
        {
            portal.SetActive(true);
        }

    }
}
