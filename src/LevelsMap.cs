/*
 * Publishes the last awakened instance in _instance and holds a click flag that starts true.
 */
using UnityEngine;

public class LevelsMap : MonoBehaviour {

    public static LevelsMap _instance;
    public bool IsClickEnabled = true;

    void Awake() {
        _instance = this;
    }
}
