// Stands in for the maker's ad settings reader: reads the settings file AdIDs names from the
// game's Resources folder and sets each AdIDs value from the element of the same key; a missing
// element keeps its default.
using System;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

public static class IntegerReadXML
{
	public static void GetAdDetails()
	{
		var file = Resources.Load(AdIDs.Resources_XML_FileName) as TextAsset;
		if (file == null) return;
		var xml = XDocument.Parse(file.text);
		Func<string, string, string> read = (key, otherwise) => xml.Descendants(key).Select(e => e.Value.Trim()).DefaultIfEmpty(otherwise).First();
		AdIDs.Admob_ID = read(AdIDs.ADMOB, AdIDs.Admob_ID);
		AdIDs.AppodealKey = read(AdIDs.APPODEAL, AdIDs.AppodealKey);
		AdIDs.XML_Url = read(AdIDs.XML_LINK, AdIDs.XML_Url);
		AdIDs.Backup_XML_Url = read(AdIDs.BACKUP_XML_LINK, AdIDs.Backup_XML_Url);
		AdIDs.Resources_XML_FileName = read(AdIDs.RESOURCES_XML, AdIDs.Resources_XML_FileName);
		AdIDs.Xml_ID = int.Parse(read(AdIDs.XML_ID_PREF, AdIDs.Xml_ID.ToString()));
		AdIDs.IsPortraitGame = bool.Parse(read(AdIDs.IS_PORTRAIT, AdIDs.IsPortraitGame.ToString()));
		AdIDs.NextLevel = read(AdIDs.NEXT_LEVEL, AdIDs.NextLevel);
		AdIDs.NextLevelLoadTime = float.Parse(read(AdIDs.NEXT_LEVEL_LOADTIME, AdIDs.NextLevelLoadTime.ToString()), System.Globalization.CultureInfo.InvariantCulture);
		AdIDs.AdDelayTime = int.Parse(read(AdIDs.AD_DELAY_TIME, AdIDs.AdDelayTime.ToString()));
		AdIDs.ClientID = read(AdIDs.PLAYGAMESERVICES_ID, AdIDs.ClientID);
		AdIDs.LeaderBoardID = read(AdIDs.LEADERBOARD_ID, AdIDs.LeaderBoardID);
		AdIDs.GameUrl = read(AdIDs.GAME_URL, AdIDs.GameUrl);
		AdIDs.GameName = read(AdIDs.GAME_NAME, AdIDs.GameName);
		AdIDs.GameCaption = read(AdIDs.GAME_CAPTION, AdIDs.GameCaption);
		AdIDs.IconURL = read(AdIDs.GAME_ICON_URL, AdIDs.IconURL);
		AdIDs.Description = read(AdIDs.GAME_DESCRIPTION, AdIDs.Description);
		AdIDs.GamePackageName = read(AdIDs.GAME_PACKAGE_NAME, AdIDs.GamePackageName);
		AdIDs.GoogleIABKey = read(AdIDs.INAPPBILLING_KEY, AdIDs.GoogleIABKey);
	}
}
