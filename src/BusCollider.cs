/*
 * Any 2D collision with this object begins loading the scene named BusScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BusCollider : MonoBehaviour
{

    void Start()
    {}

    void OnCollisionEnter2D(Collision2D collision)
    {
        SceneManager.LoadScene("BusScene");
    }

    void Update()
    {}
}
