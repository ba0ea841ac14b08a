using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-step dialogue: the first space press shows secondtext, the second hides this panel and its
/// arrow.
/// </summary>
public class Panel : MonoBehaviour
{

    public Text Dialogue; // refers to the text in the bus panel
    public GameObject Arrow; // referes to the arrow that points towards the text
    public string secondtext; // refers to text string, will changed based off what scene it is on
    private float SpacePresses; // counter that's responsible for changing text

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
    /// Counting stops once the object is deactivated, so later presses are ignored.
    /// </summary>
    void SpaceBar()
    {
        if (Input.GetKeyDown("space"))
        {
            SpacePresses += 1;

            // When the player provides the first space press, it'll change the text to the second text string
            if (SpacePresses == 1)
            {
                // Dialogue and secondtext must be assigned in the Inspector or this press fails.
                Dialogue.text = secondtext;
            }

            // When the player provides the second space press, it'll close the panel
            if (SpacePresses == 2)
            {
                gameObject.SetActive(false);
                Arrow.SetActive(false);
            }
        }
    }
}
