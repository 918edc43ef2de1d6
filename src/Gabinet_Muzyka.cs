/*
 * Starts the radio object's AudioSource on the first trigger entry by any collider; muzykagra
 * keeps later entries from restarting the music.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gabinet_Muzyka : MonoBehaviour
{
    public GameObject radio;
    AudioSource muzyka;
    bool muzykagra = false;

    void Start()
    {
        muzyka = radio.GetComponent<AudioSource>();
    }

    void OnTriggerEnter()
    {
        if (!muzykagra)
        {
            muzyka.Play();
            muzykagra = true;
        }
    }
}
