using UnityEngine;

using UnityEngine.UI;

public class MapMaster : MonoBehaviour
{

    public Text mapText;

    public static int map;

    // Update is called once per frame

    void Update()
    {

        mapText.text = "" + map;

    }
}
