/*
 * Fills one string field for each of eight ID Works paths by reading the value of the same
 * lower-case name under the directories key of HKLM, with one RegKey shared by all the reads.
 */
using Microsoft.Win32;

namespace Calbevex.IDConfigTool
{
	/****************************************************************************/
	/* The ID Works paths under HKLM KEY_DIRECTORIES; a value that is missing
	/* reads as ""
	/****************************************************************************/
	internal class DirectoryKeys
	{
		public string basePath;
		public string bioserverPath;
		public string bitmapsPath;
		public string configsPath;
		public string databasePath;
		public string logPath;
		public string templatesPath;
		public string usersPath;

		public void GetDirectoryKeys()
		{
			RegKey regKey = new RegKey();
			basePath		= GetKey(regKey, "base");
			bioserverPath	= GetKey(regKey, "bioserver");
			bitmapsPath		= GetKey(regKey, "bitmaps");
			configsPath		= GetKey(regKey, "configs");
			databasePath	= GetKey(regKey, "database");
			logPath			= GetKey(regKey, "log");
			templatesPath	= GetKey(regKey, "templates");
			usersPath		= GetKey(regKey, "users");
		}

		private static string GetKey(RegKey regKey, string valName)
		{
			string val = "";
			// The bool that GetKeyValue returns is dropped, so callers get only the string;
			// valName is GetKey's own copy, so a change made through ref never reaches the caller.
			regKey.GetKeyValue(RegKey.REG_KEY_STR_ID.KEY_DIRECTORIES, ref valName, ref val, Registry.LocalMachine);
			return val;
		}
	}
}
