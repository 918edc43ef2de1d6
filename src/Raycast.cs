using UnityEngine;

public class Raycast : MonoBehaviour
{

    public static bool widze_karte = false;
    void Start()
    {

    }


    void Update()
    {
        Ray kartka = new Ray(this.transform.position, this.transform.forward);
        RaycastHit rch;
        // Range is 5 units. When nothing is hit, no note is in view.
        if (Physics.Raycast(kartka, out rch, 5.0f))
        {
            if (rch.collider.tag == "kartka")
            {
                widze_karte = true;
                // The note opens on F press and closes on F release, wherever the player looks, so it
                // stays visible only while F is held and the player keeps looking at it.
                if (Input.GetKeyDown(KeyCode.F))
                {
                    Kartka.pokaz_kartke = true;
                }
            }
            else
            {
                widze_karte = false;
            }

        }
        else widze_karte = false;
        if (Input.GetKeyUp(KeyCode.F))
        {
            Kartka.pokaz_kartke = false;
        }
    }

    void OnGUI()
    {
        if(widze_karte)
        {
            // A small "?" above the crosshair marks a readable note.
            GUI.Label(new Rect(Screen.width / 2 - 5, Screen.height / 2 - 30, 10 , 20), "?");
        }
    }
}
