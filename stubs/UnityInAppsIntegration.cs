// A stand-in for the store's in-app purchases, a billing service: nothing is bought unless a test adds a product id.
using System.Collections.Generic;
using UnityEngine;

public class UnityInAppsIntegration : MonoBehaviour {

    public static UnityInAppsIntegration THIS;
    public readonly List<string> bought = new();

    void Awake() {
        THIS = this;
    }

    public void RestorePurchases() {
        foreach (var id in bought) SongMerchant.THIS.BuySongSuccess(id);
    }
}
