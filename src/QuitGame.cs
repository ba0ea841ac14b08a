using UnityEngine;

/// <summary>
/// Has empty Start and Update; quitting is done by StopGame.
/// </summary>
public class QuitGame : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
