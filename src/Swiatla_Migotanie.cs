/*
 * Makes a light flicker: a coroutine turns it off for 0.3 to 0.5 seconds, then leaves it on for 5
 * to 20 seconds before the next cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Swiatla_Migotanie : MonoBehaviour
{
    Light zarowka;
    /// <summary>
    /// Set while a coroutine runs, so Update starts only one flicker cycle at a time; it is cleared
    /// at the end of the on period.
    /// </summary>
    bool czekaj_klatka;

    void Start()
    {
        zarowka = GetComponent<Light>();

    }

    
    void Update()
    {
        if (!czekaj_klatka)
        {
            StartCoroutine(migocz());
        }

    }

    IEnumerator migocz()
    {
        czekaj_klatka = true;
        zarowka.enabled = false;
        // Each wait length is drawn fresh, so the flicker timing varies from cycle to cycle.
        yield return new WaitForSeconds(Random.Range(.3f, .5f));
        zarowka.enabled = true;
        yield return new WaitForSeconds(Random.Range(5f, 20f));
        czekaj_klatka = false;
    }
}
