/*
 * Holds the settings keys and the default values for ads, the XML config, the store listing, Play
 * Games and in-app billing as static members that any scene can read. Each key constant is paired
 * by name with a static field that holds the value in use. GetAllIDs hands the loading step to
 * IntegerReadXML.GetAdDetails.
 */
using UnityEngine;




public class AdIDs: MonoBehaviour {
	
	/// <summary>
	/// These constants are the names of settings entries, not the settings values themselves.
	/// </summary>
	public const string	ADMOB= 						"AdmobID";
	public const string APPODEAL=					"AppodealKey";
	
	public const string XML_LINK=					"XmlUrl";
	public const string BACKUP_XML_LINK=			"BackUpXmlUrl";
	public const string RESOURCES_XML=				"LocalXmlFileName";
    public const string XML_ID_PREF =               "XmlID";

	public const string IS_PORTRAIT=				"IsPortraitGame";
	public const string NEXT_LEVEL=					"NextLevel";
	public const string NEXT_LEVEL_LOADTIME=		"LevelLoadTime";
	public const string AD_DELAY_TIME=				"AdDelayTime";
	public const string PLAYGAMESERVICES_ID=		"ClientID";
	public const string LEADERBOARD_ID=				"LeaderBoardID";
	public const string GAME_URL=					"MarketLink";
	public const string GAME_NAME=					"GameName";
	public const string GAME_CAPTION=				"GameCaption";
	public const string GAME_ICON_URL=				"GameIconURL";
	public const string GAME_DESCRIPTION=			"GameDescription";
	public const string GAME_PACKAGE_NAME=			"GamePackageName";
	public const string INAPPBILLING_KEY=			"GoogleIABKey";

	/// <summary>
	/// These two fields have no initializer, so they stay null until something assigns them.
	/// </summary>
	public static string Admob_ID;
	public static string AppodealKey;
	
	/// <summary>
	/// These defaults are what the game sees if no loaded settings replace them.
	/// </summary>
	public static string XML_Url=				"allcomman.xml";
	public static string Backup_XML_Url=		"allcomman.xml";
	public static string Resources_XML_FileName="allcomman";
    public static int Xml_ID = 2;

	public static bool IsPortraitGame=			true;
	public static string NextLevel=				"Menu";
	public static float NextLevelLoadTime=		0.5f;
	public static int AdDelayTime=				90;
	public static string ClientID= 				"YOUR_PLAY_GAMES_CLIENT_ID"; 
	public static string LeaderBoardID=			"YOUR_LEADERBOARD_ID";
	public static string GameUrl=				string.Empty;
	public static string GameName=				string.Empty;
	public static string GameCaption=			string.Empty;
	public static string IconURL=				string.Empty;
	public static string Description=			string.Empty;
	public static string GamePackageName=		"com.example.game";
	public static string GoogleIABKey=			"YOUR_GOOGLE_IAB_PUBLIC_KEY";


	/// <summary>
	/// Call this before reading the static fields if they should reflect loaded settings rather
	/// than the defaults above.
	/// </summary>
	public static void GetAllIDs() {
						IntegerReadXML.GetAdDetails();
	}
}
