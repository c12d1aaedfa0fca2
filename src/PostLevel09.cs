/*
 * Three-step cutscene. mensaje01 swaps the first dialog panel for the second and replaces kyle01
 * and aislinn with kyle02 and aislinn2. mensaje02 swaps to the third panel, hides kyle02 and
 * replaces aislinn2 with aislinn3. end loads the Level09EndTravel scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PostLevel09 : MonoBehaviour
{

    public GameObject aislinn;
    public GameObject aislinn2;
    public GameObject aislinn3;
    public GameObject charla1;
    public GameObject charla2;
    public GameObject charla3;
    public GameObject kyle01;
    public GameObject kyle02;

    public void mensaje01()
    {
        charla1.SetActive(false);
        charla2.SetActive(true);

        kyle01.SetActive(false);
        kyle02.SetActive(true);

        aislinn.SetActive(false);
        aislinn2.SetActive(true);
    }

    public void mensaje02()
    {
        charla2.SetActive(false);
        charla3.SetActive(true);

        kyle02.SetActive(false);

        aislinn2.SetActive(false);
        aislinn3.SetActive(true);
    }

    public void end()
    {
        SceneManager.LoadScene("Level09EndTravel");

    }

}
