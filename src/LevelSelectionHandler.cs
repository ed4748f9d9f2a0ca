/*
 * Keeps the latest woken instance in a static field and shows or hides one lock object per level
 * according to the saved unlocked count.
 */
using UnityEngine;

public class LevelSelectionHandler : MonoBehaviour
{
    public static LevelSelectionHandler Instance;
    public GameObject[] levelLocks;

    void Awake()
    {
        Instance = this;
    }

    // Shows the lock of each level not yet unlocked.
    public void SetLockForImages()
    {
        int unlockedLevels = PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1);
        for (int i = 0; i < levelLocks.Length; i++)
        {
            // Indexes are zero-based: with 3 unlocked, indexes 0 to 2 hide and index 3 onward
            // shows.
            levelLocks[i].SetActive(i >= unlockedLevels);
        }
    }
}
