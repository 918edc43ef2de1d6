/*
 * Handles room-entry doors. While the player is inside the trigger it shows a prompt, and holding
 * F acts on the door object's name: it loads one of four room scenes, or for the fifth door raises
 * the password flag read by Drzwi_Koniec.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Drzwi_Wejscie : MonoBehaviour
{
    bool blisko_drzwi;

    /// <summary>
    /// Runs every physics step while the player overlaps the trigger, so holding F is enough; a
    /// single tap may fall between steps.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            blisko_drzwi = true;
            if (Input.GetKey(KeyCode.F))
            {
                LadujPoziom();
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            blisko_drzwi = false;
        }
        // Any collider leaving the trigger closes the password prompt, not only the player.
        Drzwi_Koniec.podaj_haslo = false;
    }
    void OnGUI()
    {
        if((blisko_drzwi)&&(Drzwi_Koniec.wygrana==false)) GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 10, 200, 20), "Nacisnij F aby wejsc");
    }
    void LadujPoziom()
    {
    // A door whose name matches no case does nothing when F is pressed.
    switch( gameObject.name)
        {
            case "drzwi_pokoj1":
                SceneManager.LoadScene("pokoj_1_krzeslo");
                break;
            case "drzwi_pokoj2":
                SceneManager.LoadScene("pokoj_2_pianino");
                break;
            case "drzwi_pokoj3":
                SceneManager.LoadScene("pokoj_3_sala");
                break;
            case "drzwi_pokoj4":
                SceneManager.LoadScene("pokoj_4_gabinet");
                break;
            case "drzwi_pokoj5":
                    Drzwi_Koniec.podaj_haslo = true;
                break;
        }
    }
}
