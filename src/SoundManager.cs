/*
 * Plays a sound once on this object's AudioSource, loading the clip from Sounds/ by its name.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public static SoundManager Instance;

    void Awake() {
        Instance = this;
    }

    public void Play(Sound sound) {
        GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>($"Sounds/{sound}"));
    }
}
