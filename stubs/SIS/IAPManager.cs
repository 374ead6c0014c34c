// Stand-in for Simple IAP System's SIS.IAPManager: real-money purchases always answer unpaid; virtual-currency ones spend DBManager funds.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SIS
{
    public class IAPManager : MonoBehaviour
    {
        public static IAPManager instance;

        public static event Action<string> purchaseSucceededEvent;
        public static event Action<string> purchaseFailedEvent;

        static Dictionary<string, string[]> products;

        /// <summary>
        /// A product sold for in-game currency, from the game's store settings (IAPSettings.txt beside
        /// the program, a line "id type currency price"); null for a real-money product.
        /// </summary>
        static string[] VirtualProduct(string id)
        {
            if (products == null)
            {
                products = new Dictionary<string, string[]>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "IAPSettings.txt")))
                {
                    string[] words = line.Split(' ');
                    if (line.Length > 0 && line[0] != '#') products[words[0]] = words;
                }
            }
            string[] product;
            return products.TryGetValue(id ?? "", out product) ? product : null;
        }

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
            string[] product = VirtualProduct(productId);
            if (product == null)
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
            int price = int.Parse(product[3]);
            if (DBManager.GetFunds(product[2]) < price)
            {
                Failed(productId, "Insufficient funds.");
                return;
            }
            DBManager.IncreaseFunds(product[2], -price);
            Succeeded(productId);
        }

        /// <summary>Tests only: the store reports this product paid (it is marked purchased and the success event is raised).</summary>
        public static void TestMarkPaid(string productId)
        {
            Succeeded(productId);
        }

        static void Succeeded(string productId)
        {
            // A consumable is not marked purchased, so it can be bought again.
            string[] product = VirtualProduct(productId);
            if (product == null || product[1] != "consumable")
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
