using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start and Update are empty; only Menuload acts, loading the main menu scene by name.
/// </summary>
public class MenuLoad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Menuload()
    {
        SceneManager.LoadScene("Main Menu");
    }
}
