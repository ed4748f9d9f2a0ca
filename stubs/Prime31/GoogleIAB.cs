// Stand-in for the Prime31 Google Play billing plugin (billing is not rebuilt): the store answers
// unpaid, owning only what a test's own call puts in GoogleIAB.ownedProducts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;

        public override string ToString()
        {
            return productId;
        }
    }

    public class GoogleSkuInfo
    {
        public string productId;

        public override string ToString()
        {
            return productId;
        }
    }

    public class GoogleIAB
    {
        public static List<string> ownedProducts = new List<string>();

        public static void init(string publicKey)
        {
        }

        public static void queryInventory(string[] skus)
        {
            List<GooglePurchase> purchases = new List<GooglePurchase>();
            List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo>();
            foreach (string sku in skus)
            {
                skuInfos.Add(new GoogleSkuInfo { productId = sku });
                if (ownedProducts.Contains(sku))
                {
                    purchases.Add(new GooglePurchase { productId = sku });
                }
            }
            GoogleIABManager.queryInventorySucceededEvent?.Invoke(purchases, skuInfos);
        }
    }

    // The store's answers; a test raises purchaseSucceededEvent and purchaseFailedEvent by calling them in the store's place.
    public class GoogleIABManager
    {
        public static Action<GooglePurchase> purchaseSucceededEvent;
        public static Action<string, int> purchaseFailedEvent;
        public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
    }

    public class Utils
    {
        public static void logObject(object obj)
        {
            IEnumerable items = obj as IEnumerable;
            Debug.Log(items == null ? obj : string.Join(", ", items.Cast<object>()));
        }
    }
}
