/*
 * Keeps the latest woken instance in a static field and, on request, hides every train lock object
 * whatever the saved progress.
 */
using UnityEngine;

public class TrainSelectionHandler : MonoBehaviour
{
    public static TrainSelectionHandler Instance;
    public GameObject[] trainLocks;

    void Awake()
    {
        Instance = this;
    }

    public void UnlockAllTrains()
    {
        foreach (GameObject trainLock in trainLocks)
        {
            trainLock.SetActive(false);
        }
    }
}
