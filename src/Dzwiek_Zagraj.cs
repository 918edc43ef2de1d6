/*
 * Plays this object's AudioSource the first time any collider enters its trigger; later entries
 * are ignored because zagrane stays true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Dzwiek_Zagraj : MonoBehaviour
{
    AudioSource m_audio;
    bool zagrane;

    void Start()
    {
        m_audio = GetComponent<AudioSource>();

    }

    void OnTriggerEnter()
    {
        if (!zagrane)
        {
            m_audio.Play();
            zagrane = true;
        }

    }
}
