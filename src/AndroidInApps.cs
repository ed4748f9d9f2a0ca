/*
 * Connects the game to Google Play in-app billing through the Prime31 plugin and turns owned
 * products into saved unlocks. Start initialises billing, subscribes the handlers to the plugin's
 * static events and asks for the inventory of the four product ids. A fresh purchase and each
 * owned item returned by the inventory go through the same product-id checks. Those checks write
 * PlayerPrefs entries and refresh the level or train selection screens. A failed purchase triggers
 * another inventory query, so owned items are applied again through the same path.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps : MonoBehaviour {
	/// <summary>
	/// Set in Start to the live component so other scripts can reach it without a scene lookup; it
	/// stays null until Start has run.
	/// </summary>
	public static AndroidInApps obj;
	// Use this for initialization
	void Start () {
		obj = this;
		// setup our public key for verifying signatures
		string key = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		GoogleIAB.init( key );

		// listen for purchase/consume events
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

        {
            // Each id here must match a string tested in the purchase and inventory handlers, or
            // an owned item is reported but never unlocked.
            string[] productArray = { "com.train.uphill.simulator.noads", "com.train.uphill.simulator.unlocklevels", "com.train.uphill.simulator.unlocktrains", "com.train.uphill.simulator.unlockall" };
            GoogleIAB.queryInventory(productArray);
        }
	}

    private void purchaseSucceededEvent(GooglePurchase purchase)
    {
        // The checks are separate ifs rather than else-if, but the ids are distinct, so one
        // purchase enters at most one branch. Each grant sets a stored count to its maximum, so
        // running it again for an item already owned changes nothing.
        if (purchase.productId == "com.train.uphill.simulator.noads")
        {
            //No Ads Purchased
            PlayerPrefs.SetInt("NoAdsBuy", 1);
        }
        if (purchase.productId == "com.train.uphill.simulator.unlocklevels")
        {
            
            PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, GlobalVariables.iTotalLevels);
            // LevelSelectionHandler is only touched while the LevelSelection scene is loaded; in
            // other scenes only the saved count changes.
            if (Application.loadedLevelName == "LevelSelection")
            {
                LevelSelectionHandler.Instance.SetLockForImages();
            }
        }
        if (purchase.productId == "com.train.uphill.simulator.unlocktrains")
        {
            
            PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
            TrainSelectionHandler.Instance.UnlockAllTrains();
        }
        if (purchase.productId == "com.train.uphill.simulator.unlockall")
        {
            
            PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, GlobalVariables.iTotalLevels);
            PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
            TrainSelectionHandler.Instance.UnlockAllTrains();
            if (Application.loadedLevelName == "LevelSelection")
            {
                LevelSelectionHandler.Instance.SetLockForImages();
            }
        }
    }

    private void purchaseFailedEvent( string error, int response )
	{
        // Queries the same four ids again, so any item the store already lists as owned is granted
        // through queryInventorySucceededEvent.
        string[] productArray = { "com.train.uphill.simulator.noads", "com.train.uphill.simulator.unlocklevels", "com.train.uphill.simulator.unlocktrains", "com.train.uphill.simulator.unlockall" };
        GoogleIAB.queryInventory(productArray);
	}

	private void queryInventoryFailedEvent( string error )
	{
	}
    private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
        // Every returned purchase is mapped with the same rules as purchaseSucceededEvent; an
        // empty list leaves all stored values as they are.
        foreach (GooglePurchase pr in purchases)
        {
            if (pr.productId == "com.train.uphill.simulator.noads")
            {
                //No Ads Purchased
                PlayerPrefs.SetInt("NoAdsBuy", 1);
            }
            if (pr.productId == "com.train.uphill.simulator.unlocklevels")
            {
               
                PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, GlobalVariables.iTotalLevels);
                if (Application.loadedLevelName == "LevelSelection")
                {
                    LevelSelectionHandler.Instance.SetLockForImages();
                }
            }
            if (pr.productId == "com.train.uphill.simulator.unlocktrains")
            {
                PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
                TrainSelectionHandler.Instance.UnlockAllTrains();
            }
            if (pr.productId == "com.train.uphill.simulator.unlockall")
            {
                PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, GlobalVariables.iTotalLevels);
                PlayerPrefs.SetInt(GlobalVariables.sTotalTrainsUnlocked, GlobalVariables.iTotalTrainsAvalaiable);
                TrainSelectionHandler.Instance.UnlockAllTrains();
                if (Application.loadedLevelName == "LevelSelection")
                {
                    LevelSelectionHandler.Instance.SetLockForImages();
                }
            }

        }
    }
}
