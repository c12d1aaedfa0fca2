/*
 * button1 hides the aislinn, elements and first dialog objects and shows the second dialog and the
 * enemies; button2 loads the Level07 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLevel07 : MonoBehaviour
{

    public GameObject aislinn;
    public GameObject charla1;
    public GameObject charla2;
    public GameObject elements;
    public GameObject enemies;

    public void button1()
    {
        aislinn.SetActive(false);
        elements.SetActive(false);
        charla1.SetActive(false);
        charla2.SetActive(true);
        enemies.SetActive(true);

    }

    public void button2()
    {
        SceneManager.LoadScene("Level07");

    }
}
