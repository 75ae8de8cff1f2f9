/*
 * Publishes the last awakened instance in Instance and holds a click clip that is unset here.
 */
using UnityEngine;

public class SoundBase : MonoBehaviour {

    public static SoundBase Instance;
    public AudioClip click;

    void Awake() {
        Instance = this;
    }
}
