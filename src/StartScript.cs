/*
 * Loads the scene named Game when StartGame is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScript : MonoBehaviour
{
   public void StartGame()
   {
        SceneManager.LoadScene("Game");
   }
}
