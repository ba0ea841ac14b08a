/*
 * Moves this object by the Horizontal and Vertical input axes each frame, scaled by PlayerSpeed
 * and frame time. Nothing moves while the dialogue box is shown or a sitting sprite is active. A
 * vehicle moves only sideways; otherwise the walking sprite shows while input is held.
 */
using UnityEngine;


public class CharacterControl : MonoBehaviour
{
    [Range(1, 100)]
    public float PlayerSpeed = 10;
    public GameObject Nursemoving;
    public GameObject DialogueBox;
    public GameObject SittingNurse;
    public GameObject flippedSittingNurse;

    public bool IsVehicle;



    private void Start()
    {
        // Both sitting sprites start hidden, because either one being active stops all movement.
        SittingNurse.SetActive(false);
        flippedSittingNurse.SetActive(false);
    }

    void Update()
    {
        if (!DialogueBox.activeSelf)
        {
            CharacterScript();
        }
    }
    void CharacterScript()
    {
        if (SittingNurse.activeSelf | flippedSittingNurse.activeSelf)
        {
            return;
        }
        else
        {
            if (IsVehicle)
            {
                Vector3 moving = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
                // For example, an axis value of 1 at speed 10 moves 10 units per second.
                transform.position += moving * Time.deltaTime * PlayerSpeed;
            }
            else
            {
                Vector3 moving = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
                transform.position += moving * Time.deltaTime * PlayerSpeed;

                // Shows the walking sprite while either axis is not zero, and hides it otherwise.
                if (Input.GetAxis("Horizontal") != 0 | Input.GetAxis("Vertical") != 0)
                    {
                        Nursemoving.SetActive(true);
                    }
                    else
                    {
                        Nursemoving.SetActive(false);
                    }
                }
        }
    }
}
