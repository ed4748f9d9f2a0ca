/// <summary>
/// Gathers the PlayerPrefs key names and the level and train totals as static, writable fields that
/// the example, the level handler and the tests read.
/// </summary>
public class GlobalVariables
{
    // PlayerPrefs keys
    public static string sTotalUnlockedLevels = "TotalUnlockedLevels";
    public static string sTotalStarsGained = "TotalStarsGained";
    public static string sTotalTrainsUnlocked = "TotalTrainsUnlocked";
    public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
    public static string sStarsGainedInEachLevel = "StarsGainedInEachLevel";

    public static int iTotalLevels = 40;
    public static int iTotalTrainsAvalaiable = 10;
}
