using SIS;
using UnityEngine;

/// <summary>
/// Grants the mart's goods: each successful purchase of one adds one to the player data key of the
/// same name, which the bags read. Lives on the scenes with a market screen.
/// </summary>
public class PurchaseListener : MonoBehaviour {

    static readonly string[] goods = { "pixelball", "greatball", "superball", "extremeball", "potion", "superpotion", "extremepotion", "maxpotion", "repel", "srepel", "qrepel" };

    void OnEnable()
    {
        IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
    }
    void OnDisable()
    {
        IAPManager.purchaseSucceededEvent -= HandleSuccessfulPurchase;
    }
    public void HandleSuccessfulPurchase(string id)
    {
        if (System.Array.IndexOf(goods, id) >= 0)
            DBManager.SetPlayerData(id, new SimpleJSON.JSONData(DBManager.GetPlayerData(id).AsInt + 1));
    }
}
