/*
 * Replaces this object with a broken copy at the same pose and scale, and plays a shatter sound,
 * once a collision is hard enough.
 */
using UnityEngine;

public class Glasstuk : MonoBehaviour {
    public Transform brokenObject;
    public float magnitudeCol;
    public float radius;
    public AudioSource glasStuk;
    public AudioClip glasStukClip;

    void OnCollisionEnter(Collision collision) {
        if (collision.relativeVelocity.magnitude > magnitudeCol) {
            // Destroy takes effect at the end of the frame, so transform is still readable for the
            // lines below.
            Destroy(gameObject);
            Transform broken = Instantiate(brokenObject, transform.position, transform.rotation) as Transform;
            broken.localScale = transform.localScale;
            glasStuk.Play();
        }
    }
}
