/*
 * Drives the final door's password prompt. The prompt appears when the static flag podaj_haslo is
 * set (by Drzwi_Wejscie on the fifth door). When the typed text matches the stored password, it
 * sets the static wygrana flag, disables the first-person controller and its camera, enables
 * kamera_koniec and draws a win message. Update then quits on any new key press after the win, and
 * holding the right mouse button hides the prompt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;

public class Drzwi_Koniec : MonoBehaviour
{
    public Camera kamera_koniec;
    /// <summary>
    /// Static so the door triggers in other scripts can open and close the prompt; Start clears it
    /// because static values outlive scene loads.
    /// </summary>
    public static bool podaj_haslo = false;
    public static bool wygrana;
    string haslo = " ";
    string pass = "itynu";

    void Start()
    {
        podaj_haslo = false;
    }

    void OnGUI()
    {
        if (podaj_haslo)
        {
            if (!wygrana)
            {
                GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 + 20, 400, 80), "Podaj haslo aby uciec... \n(PPM aby anulowac)");
                GUI.SetNextControlName("Tekst_Haslo");
                // The field accepts at most five characters, and its text is kept in haslo between
                // GUI events.
                haslo = GUI.TextField(new Rect(Screen.width / 2 - 40, Screen.height / 2 + 80, 80, 20), haslo, 5);
                GUI.FocusControl("Tekst_Haslo");
            }
            // This runs on every GUI event while the prompt is up, so after a win the input box is
            // skipped but this branch keeps redrawing the labels.
            if (haslo == pass)
            {
                wygrana = true;
                GameObject.Find("Gracz").GetComponent<FirstPersonController>().enabled = false;
                GameObject.Find("FirstPersonCharacter").GetComponent<Camera>().enabled = false;
                kamera_koniec.enabled = true;
                GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 20, 300, 40), "Gratulacje! Udalo Ci sie uciec.");
                GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 20, 300, 40), "(nacisnij dowolny przycisk aby wyjsc)");
            }

        }
    }
    void Update()
    {
        // A key pressed after the win quits; one still held from typing the password does not.
        if (wygrana && Input.anyKeyDown)
        {
            Application.Quit();
        }
        if (Input.GetMouseButton(1))
        {
            podaj_haslo = false;
        }
    }
}
