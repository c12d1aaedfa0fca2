/*
 * mensaje01 swaps the first dialog panel for the second and replaces aislinn with aislinn2; end
 * loads the Level10 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLevel10 : MonoBehaviour
{

    public GameObject aislinn;
    public GameObject aislinn2;
    public GameObject charla1;
    public GameObject charla2;

    public void mensaje01()
    {
        charla1.SetActive(false);
        charla2.SetActive(true);

        aislinn.SetActive(false);
        aislinn2.SetActive(true);
    }

    public void end()
    {
        SceneManager.LoadScene("Level10");

    }

}
