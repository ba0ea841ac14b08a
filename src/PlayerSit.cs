/*
 * When something collides with a seat, this shows the matching sitting sprite, hides the walking
 * nurse and opens the dialogue box with the bus departure line. The seat is chosen by this
 * object's name, so an object with any other name does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSit : MonoBehaviour
{
    public GameObject rightsit;
    public GameObject leftsit;
    public GameObject nurse;
    public GameObject Player;
    public GameObject DialogueBox;
    public Text Dialogue;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // This checks the seat's own GameObject name, not the name of whatever collided with it.
        if (name == "leftseat")
        {
            leftsit.SetActive(true);
            nurse.SetActive(false);
            DialogueBox.SetActive(true);
            Dialogue.text = "*The bus driver starts the engine and the bus starts to move* ";
        }

        if (name == "rightseat")
        {
            rightsit.SetActive(true);
            nurse.SetActive(false);
            DialogueBox.SetActive(true);
            Dialogue.text = "*The bus driver starts the engine and the bus starts to move* ";
        }
    }

        // Update is called once per frame
        void Update()
    {
        
    }
}
