/*
 * Holds purchase keys, gameplay tables and static PlayerPrefs wrappers for language, gender, names
 * and level records. Several keys are shared with ControllerScript: "MyLanguage", "soundEnabled"
 * and the unlock-flag scheme, so both classes read and write the same stored values. The name,
 * gender, language and level setters here do not call Save, while unlockItem does. The
 * MaximumLevelPlayed and initialMaximumLevelPlayed fields are separate from the stored values of
 * the same names.
 */
using UnityEngine;

public class GameConstants{

    public static string INAPPKEY_REMOVEADS = "com.bulky.sports.disableads";
    public static string INAPPKEY_GERMANY_STADIUM  = "ZalbeVel.PlayFootballMatch.GermanyStadium";
    public static string INAPPKEY_BRAZIL_STADIUM  = "ZalbeVel.PlayFootballMatch.BrazilStadium";


	//BULK_ITEM
	public const string INAPPKEY_PILE_OF_COINS = "com.bulky.sports.pileofcoins";
	public const string INAPPKEY_BAG_OF_COINS = "com.bulky.sports.bagofcoins";
	public const string INAPPKEY_SACK_OF_COINS = "com.bulky.sports.sackofcoins";
	public const string INAPPKEY_PITCHER_OF_COINS = "com.bulky.sports.pitcherofcoins";
	public const string INAPPKEY_TRUNK_OF_COINS = "com.bulky.sports.trunkofcoins";


	public static string FACEBOOK_SHARING_MESSAGE = "Street Fighter Boxing 3D. Love it https://itunes.apple.com/app/id";

	public static string REMOVE_ADS_KEY = "REMOVE_ADS_KEY";

	public static bool isFirstTime = true;

	public static int groundTexture = 1;
	/// <summary>
	/// The table has three entries, so valid indexes are 0 to 2.
	/// </summary>
	public static int[] targetScore = { 50, 70, 100 };
	public static float delayTimeAIShoot = 2f;
	/// <summary>
	/// Same order as ControllerScript.Languages, so a language index loaded from "MyLanguage" maps
	/// to the same name in either array.
	/// </summary>
	public static string[] lang = { "ENGLISH", "FRENCH", "CHINESE", "SPANISH", "GERMAN", "JAPANESE", "RUSSIAN", "ITALIAN" };
	/// <summary>
	/// The table has four prices, indexed 0 to 3.
	/// </summary>
	public static int[] ballPrice = {100, 200, 300, 400};


	// Unlock Item Methods
	public static void unlockItem(string key)
	{
		// Writes the same key and value as ControllerScript.unlockItem, so an item unlocked
		// through either class reads as unlocked through both.
		PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.Save();
	}
	public static bool isItemUnlocked(string key)
	{
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	// language Method 
	public static void saveMyLanguage(int myLanguage)
	{
		PlayerPrefs.SetInt("MyLanguage", myLanguage);
	}
	
	public static int loadMyLanguage()
	{
		return PlayerPrefs.GetInt("MyLanguage", 0);
	}

	public static bool isSoundOn()
	{
		return (1 == PlayerPrefs.GetInt("soundEnabled", 1));
	}


	// Player Name Method
	public static string getPlayerName()
	{
		return PlayerPrefs.GetString("playerName", string.Empty);
	}

	public static string getGender()
	{
		// Gender is stored as a string; "1" is returned when nothing has been set.
		return PlayerPrefs.GetString("Gender", "1");
	}
	
	public static void setGender(string gender)
	{
		PlayerPrefs.SetString ("Gender", gender);
	}
	
	public static string getOwnPlayerName()
	{
		return PlayerPrefs.GetString ("OwnName", string.Empty);
	}
	
	public static void setOwnName(string name)
	{
		PlayerPrefs.SetString ("OwnName", name);
	}

	
	public static string getPartnerName()
	{
		return PlayerPrefs.GetString ("PartnerName", string.Empty);
	}
	
	public static void setPartnerName(string pname)
	{
		PlayerPrefs.SetString ("PartnerName", pname);
	}

	// Save And Add the Maximum Level played for scratch
	public static void saveMaximumLevelPlayed(int num)
	{
		PlayerPrefs.SetInt ("MaximumLevelPlayed", num);
	}
	
	public static int getMaximumLevelPlayed()
	{
		return PlayerPrefs.GetInt ("MaximumLevelPlayed",0);
	}

	public static void saveinitialMaximumLevelPlayed(int num)
	{
		// The key text ends with a space. The save and the get must keep the exact same string to
		// reach the same stored value.
		PlayerPrefs.SetInt ("initialMaximumLevelPlayed ", num);
	}
	
	public static int getinitialMaximumLevelPlayed()
	{
		return PlayerPrefs.GetInt ("initialMaximumLevelPlayed ",0);
	}


	// Save And Add the Maximum Level played for rank
	public static int MaximumLevelPlayed;
	public static int initialMaximumLevelPlayed;

}
