/*
 * Sets a Rigidbody's velocity every frame from the raw horizontal and vertical axes, scaled by
 * szybkosc.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gracz_Sterowanie : MonoBehaviour
{
    public float szybkosc;
    Rigidbody rb;
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void Update()
    {
        Ruch();
    }

    void Ruch()
    {
        Vector3 vel = new Vector3(Input.GetAxisRaw("Horizontal"), 0.0f, Input.GetAxisRaw("Vertical"));
        // Normalizing keeps diagonal speed equal to straight speed: input (1,0,1) becomes about
        // (0.71,0,0.71), so the speed stays szybkosc rather than about 1.41 times it.
        vel.Normalize();
        rb.velocity = vel * szybkosc;
    }
}
