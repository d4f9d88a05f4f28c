/*
 * Plays the Geluid AudioSource when this object collides faster than magnitudeCol; slower impacts
 * stay silent.
 */
using UnityEngine;

public class Audiohit : MonoBehaviour {
    public AudioClip GeluidClip;
    public AudioSource Geluid;
    public float magnitudeCol;
    void OnCollisionEnter(Collision collision) {
        if (collision.relativeVelocity.magnitude > magnitudeCol) {
            Geluid.Play();
        }
    }

}
