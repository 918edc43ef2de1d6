using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Draws the note texture centred on screen while both Kartka.pokaz_kartke and Raycast.widze_karte
/// are true; Raycast sets both flags.
/// </summary>
public class Kartka : MonoBehaviour
{
    public Texture tekstura;
    public static bool pokaz_kartke;

    void OnGUI()
    {
        if ((pokaz_kartke == true)&&(Raycast.widze_karte==true))
        {
            // Subtracting half the texture size centres it: a texture 400 wide on a screen 800
            // wide starts at x 200.
            GUI.DrawTexture(new Rect(Screen.width / 2 - tekstura.width / 2, Screen.height / 2 - tekstura.height / 2, tekstura.width, tekstura.height), tekstura);
        }
    }

}
