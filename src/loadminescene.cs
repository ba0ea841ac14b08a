using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Any 2D collision with this object loads the BusTalking scene, despite the class name.
/// </summary>
public class loadminescene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        SceneManager.LoadScene("BusTalking");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
