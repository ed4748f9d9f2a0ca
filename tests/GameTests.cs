using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

// PlayerPrefs, the Instance fields and the billing events are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    const string NoAds = "com.train.uphill.simulator.noads";
    const string UnlockLevels = "com.train.uphill.simulator.unlocklevels";
    const string UnlockTrains = "com.train.uphill.simulator.unlocktrains";
    const string UnlockAll = "com.train.uphill.simulator.unlockall";

    // The store's scene as the example builds it, woken but not yet started.
    static GameObject StoreScene(string level)
    {
        // Clears saved values and owned products so that no earlier test's progress or purchase
        // carries over. The handlers' Instance fields are replaced when the new components wake.
        PlayerPrefs.DeleteAll();
        GoogleIAB.ownedProducts.Clear();
        Application.loadedLevelName = level;
        GameObject scene = new GameObject("Scene");
        // Unlike the example, there is no GSConfig here, so only the store and the two handlers
        // receive Start.
        scene.AddComponent<AndroidInApps>();
        // Two level locks and one train lock keep the checks small; they are assigned after Awake
        // and before any Start.
        scene.AddComponent<LevelSelectionHandler>().levelLocks = new[] { new GameObject("LevelLock1"), new GameObject("LevelLock2") };
        scene.AddComponent<TrainSelectionHandler>().trainLocks = new[] { new GameObject("TrainLock1") };
        return scene;
    }

    static bool LevelLocksShown()
    {
        return LevelSelectionHandler.Instance.levelLocks.Any(l => l.activeSelf);
    }

    static bool TrainLocksShown()
    {
        return TrainSelectionHandler.Instance.trainLocks.Any(l => l.activeSelf);
    }

    [Fact]
    public void LoadingWheelShowsAndHides()
    {
        GameObject wheel = new GameObject("Wheel");
        AsyncLevelLoadingAnim anim = new GameObject("Loading").AddComponent<AsyncLevelLoadingAnim>();
        anim.wheel = wheel;
        wheel.SetActive(false);
        anim.showme();
        Assert.True(wheel.activeSelf);
        anim.hideme();
        Assert.False(wheel.activeSelf);
    }

    [Fact]
    public void CollectedCountsAreSavedOnFirstStartAndLoadedLater()
    {
        PlayerPrefs.DeleteAll();
        new GameObject("Scene").AddComponent<GSConfig>().gameObject.SendMessage("Start");
        // With nothing saved, the first Start must leave 18 zeros under this key, in
        // PlayerPrefsX's layout of a length plus indexed entries.
        Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));

        int[] saved = Enumerable.Range(1, 18).ToArray();
        // Values 1 to 18 must come back unchanged, so a later Start loads the saved counts instead
        // of overwriting them.
        PlayerPrefsX.SetIntArray("objCollectedCount", saved);
        new GameObject("Scene").AddComponent<GSConfig>().gameObject.SendMessage("Start");
        Assert.Equal(saved, GSConfig.objCollectList);
    }

    [Fact]
    public void SignInMessagesSetAndClearTheFlag()
    {
        GameObject scene = new GameObject("Scene");
        scene.AddComponent<GSConfig>();
        scene.SendMessage("authenticationSucceededEvent", "player");
        Assert.True(GSConfig.isSignG);
        scene.SendMessage("HandleAuthenticationFailedEvent", "error");
        Assert.False(GSConfig.isSignG);
    }

    [Fact]
    public void AchievementsAndSavedGamesRunOnSavedProgress()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, 3);
        // Nothing is asserted; the test passes only if these static calls finish on 3 unlocked
        // levels without throwing.
        GSConfig.CheckAchievements();
        GSConfig.checkRescueAndBlockersAchievements();
        GSConfig.SaveMyDataSavedGames();
        GSConfig.ShowSavedGames();
    }

    [Fact]
    public void OwnedProductsAreRestoredAtLaunch()
    {
        GameObject scene = StoreScene("LevelSelection");
        // These are listed before Start, so any inventory query made during Start reports them as
        // owned.
        GoogleIAB.ownedProducts.AddRange(new[] { NoAds, UnlockLevels, UnlockTrains });
        scene.SendMessage("Start");
        Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
        // The saved counts must equal the full totals of 40 and 10, not the two or one locks built
        // here.
        Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
        Assert.Equal(GlobalVariables.iTotalTrainsAvalaiable, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
        Assert.False(LevelLocksShown());
        Assert.False(TrainLocksShown());
    }

    [Fact]
    public void PurchaseUnlocksAllButLevelLocksOnlyInLevelSelection()
    {
        // In "MainMenu", an unknown product id changes nothing: the level count stays unset and
        // reads as 0, and the train lock stays shown.
        StoreScene("MainMenu").SendMessage("Start");
        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.train.uphill.simulator.unknown" });
        Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
        Assert.True(TrainLocksShown());

        // UnlockAll saves both totals and hides the train lock, but it does not grant no-ads. The
        // level locks stay shown because the scene is not "LevelSelection".
        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = UnlockAll });
        Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
        Assert.Equal(GlobalVariables.iTotalTrainsAvalaiable, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
        Assert.False(TrainLocksShown());
        Assert.True(LevelLocksShown());
        Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
    }

    [Fact]
    public void FailedPurchaseRestoresWhatIsOwned()
    {
        StoreScene("LevelSelection").SendMessage("Start");
        Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
        Assert.True(TrainLocksShown());

        // Ownership is added only after Start, so the expected unlock must come from the failure
        // handler reading the owned products again.
        GoogleIAB.ownedProducts.Add(UnlockAll);
        GoogleIABManager.purchaseFailedEvent("canceled", 1);
        Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
        Assert.False(TrainLocksShown());
        Assert.False(LevelLocksShown());
    }

    [Fact]
    public void LevelLocksShowOnlyLevelsPastTheUnlockedCount()
    {
        StoreScene("LevelSelection");
        LevelSelectionHandler.Instance.SetLockForImages();
        // With nothing saved, the count reads as 1, so index 0 hides and index 1 shows.
        Assert.Equal(new[] { false, true }, LevelSelectionHandler.Instance.levelLocks.Select(l => l.activeSelf));
        PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, 2);
        LevelSelectionHandler.Instance.SetLockForImages();
        Assert.False(LevelLocksShown());
    }
}
