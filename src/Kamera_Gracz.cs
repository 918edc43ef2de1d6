/*
 * Each frame copies only the player's x position into this camera and keeps its own y and z, so
 * the view follows sideways movement only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Kamera_Gracz : MonoBehaviour
{
    float przesun;
    public GameObject gracz;
    void Start()
    {

    }

    void Update()
    {
        przesun = gracz.transform.position.x;
        transform.position = new Vector3(przesun, transform.position.y, transform.position.z);
    }

}
