/*
 * Reads the SeverityLevel value under the DCRAS32 key of HKLM into severityLevelVal through
 * RegKey, and writes it back later. SetDcRas32Keys writes only when severityLevelState, the bool
 * that the last GetDcRas32Keys read returned, is true, so Get must run first.
 */
using Microsoft.Win32;

namespace Calbevex.IDConfigTool
{
	/****************************************************************************/
	/* The DCRAS32 log settings under HKLM KEY_DCRAS32
	/****************************************************************************/
	internal class DcRas32Keys
	{
		private const string SEVERITY_LEVEL = "SeverityLevel";

		public bool		severityLevelState;
		public ulong	severityLevelVal;

		public void GetDcRas32Keys()
		{
			string valName = SEVERITY_LEVEL;
			severityLevelState = new RegKey().GetKeyValue(RegKey.REG_KEY_STR_ID.KEY_DCRAS32, ref valName,
									ref severityLevelVal, Registry.LocalMachine);
		}

		public void SetDcRas32Keys()
		{
			if (severityLevelState)
			{
				string valName = SEVERITY_LEVEL;
				new RegKey().SetKeyValue(RegKey.REG_KEY_STR_ID.KEY_DCRAS32, ref valName,
									ref severityLevelVal, Registry.LocalMachine);
			}
		}
	}
}
