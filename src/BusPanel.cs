using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class BusPanel : MonoBehaviour
{

    public Text Dialogue; // refers to the text in the bus panel
    public GameObject Arrow; // referes to the arrow that points towards the text
    public string secondtext; // refers to text string, will changed based off what scene it is on
    private float SpacePresses; // counter that's responsible for changing text and scenes
    public string thirdtext;
    public string fourthtext;
    public bool BusArriveScene;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        SpaceBar();
    }

    /// <summary>
    /// Presses are counted only while this component's object is active, because Update stops once
    /// it is deactivated.
    /// </summary>
    void SpaceBar()
    {
        if (Input.GetKeyDown("space"))
        {
            SpacePresses += 1;

            

            // In the bus arrive scene, when the player press space and the counter is at 1, it will change the text to the second text string (secondText)
            // When the player press space and the counter is at 2, it'll load up the mining scene 
            if (BusArriveScene.Equals(true))
            {
                if (SpacePresses == 1)
                {
                    Dialogue.text=secondtext;
                }

                if (SpacePresses == 2)
                {
                    SceneManager.LoadScene("Mining");
                }

                return;
            }

            //In other scenes, when the player provides the first space press, it'll close the panel
            if (SpacePresses == 1)
            {
                // Deactivating this object also stops further counting here, so the checks for two
                // and four presses only run if something reactivates it.
                gameObject.SetActive(false);
                Arrow.SetActive(false);
            }

            // When the player provides the second space press, the game will load up the bus moving scene
            if (SpacePresses == 2)
            {
                // Needs the counter to reach two, which happens only if this panel is shown again
                // after closing.
                SceneManager.LoadScene("BusMoving");
            }

            //Loads up the mining scene
            if (SpacePresses == 4)
            {
                // A third press does nothing, and thirdtext and fourthtext are never read in the
                // shown code.
                SceneManager.LoadScene("Mining");
            }

        }
    }
}
