using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the remaining distance from the bus's x position while the panel is hidden.
/// </summary>
public class DistanceCount : MonoBehaviour
{

    public double distance; //For some reason I need to change the variable to double, not sure why.
    private double BUSposition;
    public Text DistanceCounter;
    public GameObject Panel;
    public Text Dialogue;
    public GameObject Bus;
    private double startingDistance;

    void Start()
    {
        // Keeps the starting distance so each frame can subtract the progress from it.
        startingDistance = distance;
    }

    void UpdateText()
    {
        //Display the information into a text display

            if (distance == 0)
        {
            DistanceCounter.text = "You have arrived at the mines.";
        }
        else
        {
            DistanceCounter.text = "Distance to mine: " + distance + "km";
        }
    }

    void Update()
    {

        if (!Panel.activeSelf)
        {
            // For example x = 12.579 gives (12.579 + 7.421) / 2 = 10, so 10 km is subtracted from
            // the start.
            BUSposition = (Bus.transform.position.x + 7.421) / 2; //I'm not sure why but I need to adjust this for it to work
            distance = startingDistance - System.Math.Floor(BUSposition);
            UpdateText();

        }

    }
}
