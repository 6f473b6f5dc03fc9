/*
 * Publishes the last awakened instance statically and plays sounds[index] once through
 * audioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    public static SoundManager Instance;

    public AudioSource audioSource;
    public AudioClip[] sounds;

    void Awake() {
        Instance = this;
    }

    public void PlaySound(int index) {
        audioSource.PlayOneShot(sounds[index]);
    }
}
