/*
 * Publishes itself in THIS on Awake and holds the map object, a list of unlocked song indexes that
 * starts with 0, and the current song index, which selectSong stores in PlayerPrefs under
 * "cursong".
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelManager : MonoBehaviour {

    public static LevelManager THIS;
    public GameObject map1;
    public List<int> songunlocked = new() { 0 };

    void Awake() {
        THIS = this;
    }

    public void EnableMap1(bool enable) {
        map1.SetActive(enable);
    }

    public void unlockSong(int index) {
        songunlocked.Add(index);
    }

    public void selectSong(int index) {
        PlayerPrefs.SetInt("cursong", index);
    }
}
