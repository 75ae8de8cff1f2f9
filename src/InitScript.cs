/*
 * Keeps gems in one static total that SpendGems lowers; Awake publishes the instance.
 */
using UnityEngine;

public class InitScript : MonoBehaviour {

    public static InitScript Instance;
    public static int Gems;

    void Awake() {
        Instance = this;
    }

    public void SpendGems(int count) {
        Gems -= count;
    }
}
