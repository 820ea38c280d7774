using Microsoft.Win32;

namespace Calbevex.IDConfigTool
{
	/****************************************************************************/
	/* The ODBC options under HKLM KEY_DATABASE; a value that is missing has
	/* state false
	/****************************************************************************/
	internal class DatabaseKeys
	{
		/// <summary>
		/// Each State flag says whether its value exists under KEY_DATABASE. The matching Val means
		/// something only while its State is true.
		/// </summary>
		public bool		odbcOptionState;
		public ulong	odbcOptionVal;
		public bool		odbcSqlUpdateState;
		public ulong	odbcSqlUpdateVal;
		public bool		odbcBlobBookmarkState;
		public ulong	odbcBlobBookmarkVal;
		public bool		odbcBlobForwardOnlyState;
		public ulong	odbcBlobForwardOnlyVal;
		public bool		odbcBlobSqlUpdateState;
		public ulong	odbcBlobSqlUpdateVal;

		/// <summary>
		/// A value that is missing sets its State false and leaves its Val as it was before the
		/// call.
		/// </summary>
		public void GetDatabaseKeys()
		{
			RegKey regKey = new RegKey();
			odbcOptionState				= GetKey(regKey, "ODBCOption", ref odbcOptionVal);
			odbcSqlUpdateState			= GetKey(regKey, "ODBCSqlUpdate", ref odbcSqlUpdateVal);
			odbcBlobBookmarkState		= GetKey(regKey, "ODBCBlobBookmark", ref odbcBlobBookmarkVal);
			odbcBlobForwardOnlyState	= GetKey(regKey, "ODBCBlobForwardOnly", ref odbcBlobForwardOnlyVal);
			odbcBlobSqlUpdateState		= GetKey(regKey, "ODBCBlobSqlUpdate", ref odbcBlobSqlUpdateVal);
		}

		/****************************************************************************/
		/* Write the values whose state is true, delete those whose state is false
		/****************************************************************************/
		public void SetDatabaseKeys()
		{
			RegKey regKey = new RegKey();
			SetKey(regKey, "ODBCOption", odbcOptionState, odbcOptionVal);
			SetKey(regKey, "ODBCSqlUpdate", odbcSqlUpdateState, odbcSqlUpdateVal);
			SetKey(regKey, "ODBCBlobBookmark", odbcBlobBookmarkState, odbcBlobBookmarkVal);
			SetKey(regKey, "ODBCBlobForwardOnly", odbcBlobForwardOnlyState, odbcBlobForwardOnlyVal);
			SetKey(regKey, "ODBCBlobSqlUpdate", odbcBlobSqlUpdateState, odbcBlobSqlUpdateVal);
		}

		/// <summary>
		/// Returns false when the DataBase key or the value is missing, and val is then not
		/// written.
		/// </summary>
		private static bool GetKey(RegKey regKey, string valName, ref ulong val)
		{
			return regKey.GetKeyValue(RegKey.REG_KEY_STR_ID.KEY_DATABASE, ref valName, ref val, Registry.LocalMachine);
		}

		private static void SetKey(RegKey regKey, string valName, bool state, ulong val)
		{
			if (state)
			{
				regKey.SetKeyValue(RegKey.REG_KEY_STR_ID.KEY_DATABASE, ref valName, ref val, Registry.LocalMachine);
			}
			else
			{
				// DeleteValue throws when the value is absent. DeleteKey catches that and returns
				// false, and the result is ignored here, so deleting twice does no harm.
				regKey.DeleteKey(RegKey.REG_KEY_STR_ID.KEY_DATABASE, ref valName, Registry.LocalMachine);
			}
		}
	}
}
