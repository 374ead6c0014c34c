// Stand-in for Simple IAP System's SIS.IAPManager: real-money purchases always answer unpaid; virtual-currency ones spend DBManager funds.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SIS
{
    public class IAPManager : MonoBehaviour
    {
        public static IAPManager instance;

        public static event Action<string> purchaseSucceededEvent;
        public static event Action<string> purchaseFailedEvent;

        /// <summary>
        /// Products sold for in-game currency, as the game's code prices them (the arena's legendary
        /// creatures cost 230 Diamonds, RoomManager.PaySelection). Every other id is a real-money product.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, int>> VirtualProducts = new Dictionary<string, KeyValuePair<string, int>>
        {
            { "zapdos", new KeyValuePair<string, int>("Diamonds", 230) },
            { "articuno", new KeyValuePair<string, int>("Diamonds", 230) },
            { "moltres", new KeyValuePair<string, int>("Diamonds", 230) },
            { "mew", new KeyValuePair<string, int>("Diamonds", 230) },
        };

        /// <summary>Host.Reset: the scene's listeners are gone with their objects.</summary>
        internal static void ResetHostState()
        {
            purchaseSucceededEvent = null;
            purchaseFailedEvent = null;
            instance = null;
        }

        public static IAPManager GetInstance()
        {
            if (instance == null)
                instance = new GameObject("IAPManager").AddComponent<IAPManager>();
            return instance;
        }

        void Awake()
        {
            if (instance != null && instance != this) { Destroy(gameObject); return; }
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        public static void PurchaseProduct(string productId)
        {
            KeyValuePair<string, int> price;
            if (!VirtualProducts.TryGetValue(productId ?? "", out price))
            {
                // No store is reachable here: a real-money purchase is never paid.
                Failed(productId, "Billing is unavailable: " + productId + " was not paid.");
                return;
            }
            if (DBManager.isPurchased(productId))
            {
                Failed(productId, "Product already purchased.");
                return;
            }
            if (DBManager.GetFunds(price.Key) < price.Value)
            {
                Failed(productId, "Insufficient funds.");
                return;
            }
            DBManager.IncreaseFunds(price.Key, -price.Value);
            Succeeded(productId);
        }

        /// <summary>Tests only: the store reports this product paid (it is marked purchased and the success event is raised).</summary>
        public static void TestMarkPaid(string productId)
        {
            Succeeded(productId);
        }

        static void Succeeded(string productId)
        {
            DBManager.SetToPurchased(productId);
            Host.Print("[sis] purchase " + productId + ": paid");
            if (purchaseSucceededEvent != null) purchaseSucceededEvent(productId);
        }

        static void Failed(string productId, string error)
        {
            Host.Print("[sis] purchase " + productId + ": failed (" + error + ")");
            if (purchaseFailedEvent != null) purchaseFailedEvent(error);
        }
    }
}
