// Plays Unity's part: builds the scene as its scene file would, wakes and starts the game's scripts,
// then prints what they left.
using System;
using System.Linq;
using UnityEngine;

public class Example
{
    static void Main()
    {
        Application.loadedLevelName = "LevelSelection";
        GameObject scene = new GameObject("Scene");
        scene.AddComponent<GSConfig>();
        scene.AddComponent<AndroidInApps>();
        // Fields are set after AddComponent returns, so Awake has already run without them; Start,
        // sent below, is the first call to see them.
        scene.AddComponent<AsyncLevelLoadingAnim>().wheel = new GameObject("Wheel");
        scene.AddComponent<LevelSelectionHandler>().levelLocks = Locks("LevelLock", GlobalVariables.iTotalLevels);
        scene.AddComponent<TrainSelectionHandler>().trainLocks = Locks("TrainLock", GlobalVariables.iTotalTrainsAvalaiable);
        // Calls Start on each component in the order added, so GSConfig starts first and
        // TrainSelectionHandler last.
        scene.SendMessage("Start");

        Console.WriteLine("Collected counts: " + string.Join(",", GSConfig.objCollectList));
        // The default of 1 matches the one SetLockForImages uses, so an unset key reads as one
        // unlocked level.
        Console.WriteLine("Unlocked levels: " + PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1));
        Console.WriteLine("Unlocked trains: " + PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked, 1));
        Console.WriteLine("No ads: " + PlayerPrefs.GetInt("NoAdsBuy"));
        Console.WriteLine("Level locks shown: " + LevelSelectionHandler.Instance.levelLocks.Count(l => l.activeSelf));
        Console.WriteLine("Train locks shown: " + TrainSelectionHandler.Instance.trainLocks.Count(l => l.activeSelf));
    }

    static GameObject[] Locks(string name, int count)
    {
        // Range starts at 1, so for a count of 40 the names run from LevelLock1 to LevelLock40.
        return Enumerable.Range(1, count).Select(i => new GameObject(name + i)).ToArray();
    }
}
