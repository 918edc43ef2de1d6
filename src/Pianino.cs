/*
 * Starts the piano sound at once, stops it while any collider stays in the trigger, and plays it
 * again when one leaves.
 */
using UnityEngine;

public class Pianino : MonoBehaviour
{
    public GameObject pianino;
    AudioSource muzyka;
    void Start()
    {
        muzyka = pianino.GetComponent<AudioSource>();
        muzyka.Play();
    }

    void OnTriggerStay()
    {
        muzyka.Stop();

    }

    void OnTriggerExit()
    {
        muzyka.Play();
    }
}
