using UnityEngine;
using UnityEngine.UI;

public class HUD : MonoBehaviour
{
    public Sprite[] HeartSprites;
    public Image HeartUI;

    private Aislinn aislinn; 


    // Start is called before the first frame update
    void Start()
    {

        aislinn = GameObject.FindGameObjectWithTag("Player").GetComponent<Aislinn>();
    }

    // Update is called once per frame
    void Update()
    {
        // curHealth is the array index, so HeartSprites needs maxHealth + 1 entries, 0 through 6.
        HeartUI.sprite = HeartSprites[aislinn.curHealth];
    }
}
