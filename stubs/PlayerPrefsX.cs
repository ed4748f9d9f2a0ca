// Stand-in for the PlayerPrefsX script: int arrays kept through PlayerPrefs,
// the length under the key and each value under the key and its index.
using UnityEngine;

public class PlayerPrefsX
{
    public static int[] GetIntArray(string key)
    {
        int[] values = new int[PlayerPrefs.GetInt(key)];
        for (int i = 0; i < values.Length; i++)
        {
            values[i] = PlayerPrefs.GetInt(key + "_" + i);
        }
        return values;
    }

    public static void SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetInt(key, values.Length);
        for (int i = 0; i < values.Length; i++)
        {
            PlayerPrefs.SetInt(key + "_" + i, values[i]);
        }
    }
}
