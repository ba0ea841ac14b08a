using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Application.Quit has no effect in the editor; it only closes a built player.
/// </summary>
public class StopGame : MonoBehaviour
{


    //Closes the game
    public void QuitGame()
    {
        //Quits application
        Application.Quit();

    }
}
