using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles the menu panel animation with Escape and shows the time spent on the level.
/// </summary>
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Assumes the panel starts open, so the first Escape plays the close controller.
    /// </summary>
    private bool active = true;
    public GameObject Panel;
    public RuntimeAnimatorController PanelClose;
    public RuntimeAnimatorController PanelOpen;

    public Text LevelTimerText;
    private float Minutes;
    private float Seconds;
    private float minutes;

public void Update()
    {
        MenuHandler();
        GameTimer();
    }


    void GameTimer()
    {
        // Counts from the level's load, which sets it back to zero.
        minutes = (Time.timeSinceLevelLoad / 60f);
        if (minutes >= 1f)
        {
            // For example 125.6 s gives 2 minutes and 5 seconds.
            LevelTimerText.text = string.Format("Time Spent On Level: \n {0} Minutes \n {1}  Seconds",
                Mathf.Floor(minutes), Mathf.Floor(Time.timeSinceLevelLoad - Mathf.Floor(minutes) * 60f));
        }
        else
        {
            LevelTimerText.text = string.Format("Time Spent On Level: \n {0} Seconds", Mathf.Floor(Time.timeSinceLevelLoad));
        }
    }

    void MenuHandler()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            if (active)
            {
                active = false;
                Panel.GetComponent<Animator>().runtimeAnimatorController = PanelClose;
            }
            else
            {
                active = true;
                Panel.GetComponent<Animator>().runtimeAnimatorController = PanelOpen;
            }
        }

    }

    /// <summary>
    /// Sets the flag too, so the next Escape reopens the panel rather than closing it again.
    /// </summary>
    public void Close()
    {
        active = false;
        Panel.GetComponent<Animator>().runtimeAnimatorController = PanelClose;
    }


}
