using UnityEngine;

/// <summary>
/// Has empty Start and Update, so attaching it to an object changes no behaviour.
/// </summary>
public class BusArrive : MonoBehaviour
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
