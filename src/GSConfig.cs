/*
 * Holds the game-services ids, achievement thresholds and sign-in flag as static fields shared by
 * the whole game, and keeps a persisted array of per-object collection counts. Awake records the
 * instance. Start loads the array from PlayerPrefsX storage or seeds storage with the default. The
 * authentication handlers set isSignG. SaveMyDataSavedGames packs level, coin, train and star
 * progress from PlayerPrefs into one underscore-separated UTF-8 string.
 */
using UnityEngine;
using System.Text;

public  class GSConfig : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; it is private, so only this class can use the instance.
    /// </summary>
    static GSConfig obj;
    void Awake()
    {
        obj = this;
    }

    public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";

    public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
    public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
    public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
    public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
    public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
    public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
    public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
    public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
    public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
    public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
    public static string ACH_11 = "YOUR_ACHIEVEMENT_ID_11";
    public static string ACH_12 = "YOUR_ACHIEVEMENT_ID_12";
    public static string ACH_13 = "YOUR_ACHIEVEMENT_ID_13";
    public static string ACH_14 = "YOUR_ACHIEVEMENT_ID_14";
    public static string ACH_15 = "YOUR_ACHIEVEMENT_ID_15";

    public static string[] Ach_all = new string[0];
    public static bool isSignG = false;
    /// <summary>
    /// Default of 18 zeros, used as-is until Start replaces it with the stored array, whose length
    /// may differ.
    /// </summary>
    public static int[] objCollectList = new int[18];

  
    public static int[] UnlockAchievementLevel = new int[]{5, 10, 20, 40, 50, 75, 90, 101, 125, 150};
    public static int[] UnlockAchievementPowerups = new int[]{50, 75, 50, 5, 75};
    public static int[] UnlockAchievementUseBoosters = new int[]{1, 3, 4, 1, 4};


    // Use this for initialization
    void Start()
    {
        Debug.Log("------- GSCOnfig start::" + objCollectList.Length);
        print("------- GSCOnfig start 11::" + objCollectList.Length);
		// An empty stored array counts as no data, so the 18-zero default is written and the next
		// start takes the load branch.
		if(PlayerPrefsX.GetIntArray("objCollectedCount").Length > 0)
         {
              Debug.Log("--GSConfig already have data");
			  objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
         }
         else
         {
             Debug.Log("--GSConfig don't have data");
             PlayerPrefsX.SetIntArray("objCollectedCount",objCollectList);
         }
        print("------- GSCOnfig start 22::" + objCollectList.Length);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDisable()
    {

    }

    /// <summary>
    /// Both handlers write the static isSignG, which stays false until a success arrives.
    /// </summary>
    void authenticationSucceededEvent(string param)
    {
        isSignG = true;
    }

    void HandleAuthenticationFailedEvent(string param)
    {
        Debug.Log("Sign in failed GPG");
        isSignG = false;
    }

    public static void CheckAchievements()
    {
        

      // The PlayerPrefs reads default to 0 when a key is missing, so on a fresh install none of
      // these level, star or train thresholds is reached.
      if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 5)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 15)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 25)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 30)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 35)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 6)
            {
            }

            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 21)
            {
            }

            if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels) >= 31)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained) >= 10)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained) >= 50)
            {
            }
            if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained) >= 80)
            {
            }

            if (GamePlayManager.GainedXp >= 1000)
            {
            }
            if (GamePlayManager.GainedXp >= 5000)
            {
            }
            if (GamePlayManager.GainedXp >= 10000)
            {
            }

            if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked) >= 10)
            {
            }
    }

    public static void checkRescueAndBlockersAchievements()
    {
    }
   

    public static void ShowSavedGames()
    {
    }

   
    public static void SaveMyDataSavedGames()
    {
        string StarCounter = string.Empty;
        // The loop reads the unlocked level count with default 0, so with no saved count it runs
        // no times. Each level's star count is appended as its decimal digits with no separator
        // between levels.
        for (int i = 0; i < PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels); i++)
        {
            StarCounter += PlayerPrefs.GetInt(GlobalVariables.sStarsGainedInEachLevel + i.ToString());
        }
        // Unlike the loop, the header reads default to 1. For example, 3 levels with 3, 2 and 1
        // stars, 150 coins and 2 trains give "3_150_2_321". With nothing saved, the result is
        // "1_1_1_".
        string data = PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1) + "_" + PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable, 1) + "_" + PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked, 1) + "_" + StarCounter;

        byte[] bytes = Encoding.UTF8.GetBytes(data);
    }
    
}
