/*
 * Handles the exit door inside a room: while the player is in its trigger a prompt is drawn, and
 * holding F loads the hall scene. Unlike the entry door, its label ignores the win flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Drzwi_Wyjscie : MonoBehaviour
{
    bool blisko_drzwi;

    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            blisko_drzwi = true;
            if (Input.GetKey(KeyCode.F))
            {
                SceneManager.LoadScene("hall");
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            blisko_drzwi = false;

        }
    }

    void OnGUI()
    {
        if (blisko_drzwi) GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 10, 200, 20), "Nacisnij F aby wyjsc");
    }
}
