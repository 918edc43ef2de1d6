// The engine's part for one corridor of the game: builds the objects that src/ looks up, then runs
// one frame of 0.1 s per input line (words naming a KeyCode are held keys, others typed text).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// The stub's GameObject constructor adds each new object to the world list, so GameObject.Find and
/// Engine.Frame reach it.
/// </summary>
public static class Program
{
    static GameObject Obiekt(string nazwa, float x, float z = 0)
    {
        var obiekt = new GameObject(nazwa);
        obiekt.transform.position = new Vector3(x, 0, z);
        return obiekt;
    }

    /// <summary>
    /// Places a trigger at x on the corridor axis; the stub's Frame sends OnTriggerEnter, Stay and
    /// Exit to the trigger's scripts, here T, whenever another collider's position lies within 0.8
    /// units.
    /// </summary>
    static T Wyzwalacz<T>(string nazwa, float x) where T : MonoBehaviour, new()
    {
        var obiekt = Obiekt(nazwa, x);
        obiekt.AddComponent<Collider>().isTrigger = true;
        return obiekt.AddComponent<T>();
    }

    public static void Hala()
    {
        var gracz = Obiekt("Gracz", 0);
        gracz.tag = "Player";
        gracz.AddComponent<Collider>();
        gracz.AddComponent<Rigidbody>();
        gracz.AddComponent<FirstPersonController>();
        gracz.AddComponent<Gracz_Sterowanie>().szybkosc = 10;
        var kamera = Obiekt("FirstPersonCharacter", 0);
        kamera.AddComponent<Camera>();
        kamera.AddComponent<Kamera_Gracz>().gracz = gracz;
        kamera.AddComponent<Raycast>();
        Wyzwalacz<Drzwi_Wyjscie>("drzwi_wyjscie", -2);
        // Doors stand at x = 2 to 10 in steps of 2, and every trigger here is at least 2 units
        // from the next, so with the 0.8 reach the player touches at most one at a time.
        for (int i = 1; i <= 5; i++) Wyzwalacz<Drzwi_Wejscie>("drzwi_pokoj" + i, 2 * i);
        var koniec = new GameObject("koniec").AddComponent<Drzwi_Koniec>();
        koniec.kamera_koniec = new GameObject("kamera_koniec").AddComponent<Camera>();
        // The ending camera starts off; the tests expect it enabled only after the winning
        // password.
        koniec.kamera_koniec.enabled = false;
        var kartka = Obiekt("kartka", 12, 3);
        kartka.tag = "kartka";
        kartka.AddComponent<Collider>();
        kartka.AddComponent<Kartka>().tekstura = new Texture { width = 256, height = 256 };
        Wyzwalacz<Gabinet_Muzyka>("gabinet", 14).radio = new GameObject("radio").AddComponent<AudioSource>().gameObject;
        Wyzwalacz<Pianino>("sala", 16).pianino = new GameObject("pianino").AddComponent<AudioSource>().gameObject;
        Wyzwalacz<Dzwiek_Zagraj>("dzwiek", 18).gameObject.AddComponent<AudioSource>();
        new GameObject("lampa").AddComponent<Light>().gameObject.AddComponent<Swiatla_Migotanie>();
    }

    static void Main()
    {
        Hala();
        string linia;
        while (!Application.quitRequested && (linia = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + linia);
            var klawisze = new List<KeyCode>();
            // Enum.IsDefined is case-sensitive, so "W" is a held key but "w" is typed text; typed
            // words join without spaces, "ab cd" giving "abcd".
            foreach (var slowo in linia.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                if (Enum.IsDefined(typeof(KeyCode), slowo))
                {
                    klawisze.Add(Enum.Parse<KeyCode>(slowo));
                    // Backspace also enters the typed text as '\b', which the stub's TextField
                    // reads as deleting one character.
                    if (slowo == "Backspace") Input.inputString += "\b";
                }
                else Input.inputString += slowo;
            // Frame clears inputString at its end, so typed text reaches one frame only.
            Engine.Frame(0.1f, klawisze.ToArray());
        }
    }
}
