/*
 * Reads, writes and removes registry values, naming the subkey either by a REG_KEY_STR_ID resolved
 * through the static gRegKeyTable or by a raw path in the Ex variants. Every public method takes
 * the root RegistryKey to work under, so the table paths carry no hive and one ID can point into
 * any hive. Each call opens or creates the subkey, does a single GetValue, SetValue or
 * DeleteValue, releases the key and reports success as a bool. Read results come back through ref
 * parameters. Instances hold no state of their own; the only shared state is the public static
 * table.
 */
using System;
using System.Windows.Forms;
using System.Security;

using Microsoft.Win32;

namespace Calbevex.IDConfigTool
{
	internal class RegKey
	{
		/****************************************************************************/
		/* An Enum listing all the Key strings
		/****************************************************************************/
		public enum REG_KEY_STR_ID
		{
			  /// <summary>
			  /// Values are sparse and do not follow table order, because GetEnumHkeyString matches
			  /// on value, not position. A new ID therefore needs a new gRegKeyTable record, and
			  /// any unused value will do. Each of the 38 members currently has exactly one record.
			  /// </summary>
			  KEY_COMPONENTDB				= 0x00000010
			, KEY_COMPONENTDB_DEVICES		= 0x00000020
			, KEY_COMPONENTDB_PROCESSES		= 0x00000030
			, KEY_COMPONENTDB_SCRIPTS		= 0x00000034
			, KEY_DATABASE					= 0x00000040
			, KEY_DATAENTRY					= 0x00000050
			, KEY_DESIGNER					= 0x00000060
			, KEY_DIRECTORIES				= 0x00000070
			, KEY_PREFACE_DIRECTORIES		= 0x00000078
			, KEY_EXPORTIMPORT				= 0x0000007A
			, KEY_OUR_PRODUCT				= 0x00000080
			, KEY_OUR_COMPANY				= 0x00000081
			, KEY_PREVIEW					= 0x00000090
			, KEY_PRINTSERVER				= 0x000000A0
			, KEY_PRINTERPLUGINMAPPINGS		= 0x000000A1
			, KEY_GLOBAL_PRINTER_PLUGIN		= 0x000000A2
			, KEY_GLOBAL_ENCODER_PLUGIN		= 0x000000A3
			, KEY_SDK						= 0x000000B0
			, KEY_SECURITY					= 0x000000C0
			, KEY_UTILITIES					= 0x000000C4
			, KEY_PLK						= 0x000000D0
			, KEY_LOG						= 0x000000D2
			, KEY_VERSION					= 0x000000E0
			, KEY_LICENSE					= 0x000000E1
			, KEY_PREFACE_VERSION			= 0x000000E2
			, KEY_PRINTER_SETTINGS			= 0x000000F0
			, KEY_REPORTING					= 0x000000F7
			, KEY_BINARY					= 0x000000FA
			, KEY_VIEW						= 0x000000FB
			, KEY_CAPTURE_SERVER			= 0x000000FC
			, KEY_USB_CAMERA				= 0x000000FD
			, KEY_AUTO_CROP					= 0x000000FE
			, KEY_BIN_FILE					= 0x00000100
			, KEY_PHOTO_FILE				= 0x00000101
			, KEY_SIG_FILE					= 0x00000102
			, KEY_HKCU_ADMIN				= 0x00000103
			, KEY_HKCU_DESIGNER				= 0x00000104
			, KEY_DCRAS32					= 0x00000200
		}

		/****************************************************************************/
		/* An Array structure that holds the KeyString ID to the KeyString mapping
		/****************************************************************************/
		public struct REGKEYTABLERECORD
		{
			/// <summary>
			/// Backing fields for _id and _str; each record pairs one ID with a subkey path that is
			/// relative to whatever hive the caller passes.
			/// </summary>
			private REG_KEY_STR_ID id;
			private string str;

			public REG_KEY_STR_ID _id
			{
				get
				{
					return id;
				}

				set
				{
					id = value;
				}
			}

			public string _str
			{
				get
				{
					return str;
				}

				set
				{
					str = value;
				}
			}

			public REGKEYTABLERECORD(REG_KEY_STR_ID id, string str)
			{
				this.id  = id;
				this.str = str;
			}
		}

		/****************************************************************************/
		/* Array of the REGKEYTABLERECORD that has the Key ID to the Key String mapping
		/****************************************************************************/
		public  static  REGKEYTABLERECORD [] gRegKeyTable =
		{
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_COMPONENTDB,			   @"Software\CalbeVex\ID Works\ComponentDB"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_COMPONENTDB_DEVICES,	   @"Software\CalbeVex\ID Works\ComponentDB\Devices"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_COMPONENTDB_PROCESSES,	   @"Software\CalbeVex\ID Works\ComponentDB\Processes"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_COMPONENTDB_SCRIPTS,	   @"Software\CalbeVex\ID Works\ComponentDB\Scripts"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_DATABASE,				   @"Software\CalbeVex\ID Works\DataBase"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_DATAENTRY,				   @"Software\CalbeVex\ID Works\DataEntry"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_DESIGNER,				   @"Software\CalbeVex\ID Works\Designer"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_DIRECTORIES,			   @"Software\CalbeVex\ID Works\Directories"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PREFACE_DIRECTORIES,	   @"Software\CalbeVex\Preface\Directories"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_EXPORTIMPORT,			   @"Software\CalbeVex\ID Works\ExportImport"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_OUR_PRODUCT,			   @"Software\CalbeVex\ID Works"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_OUR_COMPANY,			   @"Software\CalbeVex"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PREVIEW,				   @"Software\CalbeVex\ID Works\Preview"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PRINTSERVER,			   @"Software\CalbeVex\ID Works\PrintServer"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PRINTERPLUGINMAPPINGS,    @"Software\CalbeVex\ID Works\PrintServer\PrinterPluginMappings"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_GLOBAL_PRINTER_PLUGIN,    @"Software\CalbeVex\ID Works\PrintServer\GlobalPluginSettings\Printer"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_GLOBAL_ENCODER_PLUGIN,    @"Software\CalbeVex\ID Works\PrintServer\GlobalPluginSettings\Encoder"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_SDK,					   @"Software\CalbeVex\ID Works\SDK"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_SECURITY,				   @"Software\CalbeVex\ID Works\Security"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_UTILITIES,				   @"Software\CalbeVex\ID Works\Utilities"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PLK,					   @"Software\CalbeVex\ID Works\PLK"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_LOG,					   @"SOftware\CalbeVex\ID Works\Log"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_VERSION,				   @"Software\CalbeVex\ID Works\Version"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_LICENSE,				   @"Software\CalbeVex\ID Works\License"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PREFACE_VERSION,			   @"Software\CalbeVex\Preface\Version"),
						
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PRINTER_SETTINGS,		   @"Software\CalbeVex\ID Works\PrintServer\PrinterSettings"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_REPORTING,				   @"Software\CalbeVex\ID Works\Reports"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_BINARY,				   @"Software\CalbeVex\ID Works\Binary"),

			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_VIEW,					   @"Software\CalbeVex\ID Works\View"),

			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_CAPTURE_SERVER,		   @"Software\CalbeVex\CaptureServer"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_USB_CAMERA,			   @"Software\CalbeVex\CaptureServer\USBDigCam"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_AUTO_CROP,				   @"Software\CalbeVex\CaptureServer\AutoCrop"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_BIN_FILE,				   @"Software\CalbeVex\CaptureServer\CSPluginBinFile"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_PHOTO_FILE,			   @"Software\CalbeVex\CaptureServer\CSPluginPhotoFile"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_SIG_FILE,				   @"Software\CalbeVex\CaptureServer\CSPluginSigFile"),
			
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_HKCU_ADMIN,			   @"Software\CalbeVex\Admin"),
			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_HKCU_DESIGNER,			   @"Software\CalbeVex\Designer"),

			new REGKEYTABLERECORD(REG_KEY_STR_ID.KEY_DCRAS32,				   @"Software\CalbeVex\DCRAS32\Logfile"),

		};


		/// <summary>
		/// Empty constructor: every method works only from its arguments plus the static
		/// gRegKeyTable.
		/// </summary>
		public RegKey()
		{
		}

		/****************************************************************************/
		/* Lookup an appropriate key string given its KEY ID
		/****************************************************************************/
		private bool GetEnumHkeyString(REG_KEY_STR_ID regID, ref string str)
		{
			// Linear scan that stops at the first record whose ID matches and copies its path into
			// str. On a miss, str keeps the caller's value and false is returned. Example: KEY_SDK
			// (0xB0) matches index 17 after 18 comparisons.
			bool ret_code = false;
			for (int i = 0; i < gRegKeyTable.Length; i++)
			{
				if (gRegKeyTable[i]._id == regID)
				{
					str = gRegKeyTable[i]._str;
					ret_code = true;
					break;
				}
			}
			return ret_code;
		}

		/****************************************************************************/
		/* Get appropriate String Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public  bool  GetKeyValue(REG_KEY_STR_ID regID, ref string sValName,
									ref string sVal, RegistryKey hive)
		{
			// Replaced by the table path only when the lookup succeeds; an unknown ID skips the
			// registry entirely and returns false.
			string hKey = "";

			bool ret_code = GetEnumHkeyString(regID, ref hKey);

			if (ret_code)
			{
				// OpenSubKey opens read-only and returns null for a path that does not exist,
				// which becomes false rather than an exception. hive must not be null.
				RegistryKey subKey = hive.OpenSubKey(hKey);
				if (subKey !=null)
				{
					// GetValue returns null for a missing value name, giving false and leaving
					// sVal unchanged.
					Object keyResult = subKey.GetValue(sValName);
					// Closed right after the single read; only keyResult is used from here on.
					subKey.Close();
					if (keyResult !=null)
					{
						// A direct cast, so a value stored with a non-string kind, such as a DWORD
						// returned as int, throws InvalidCastException instead of returning false.
						sVal = (string)keyResult;
						ret_code = true;
					}
					else
						ret_code = false;
				}
				else
				{
					ret_code = false;
				}
			}

			return ret_code;
		}


		/****************************************************************************/
		/* Get appropriate Numberic Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public  bool  GetKeyValue(REG_KEY_STR_ID regID, ref string sValName,
			ref ulong lVal, RegistryKey hive)
		{

			string hKey = "";

			bool ret_code = GetEnumHkeyString(regID, ref hKey);

			if (ret_code)
			{
				RegistryKey subKey = hive.OpenSubKey(hKey);
				if (subKey !=null)
				{
					Object keyResult = subKey.GetValue(sValName);
					subKey.Close();
					if (keyResult !=null)
					{
						// Convert.ToUInt64 accepts both numbers and numeric text. Example: text
						// "42" gives 42, but a DWORD of 0xFFFFFFFF comes back from GetValue as int
						// -1 and throws OverflowException. Non-numeric text throws
						// FormatException.
						lVal = Convert.ToUInt64(keyResult); 
						ret_code = true;
					}
					else
						ret_code = false;
				}
				else
				{
					ret_code = false;
				}
			}

			return ret_code;
		}


		/****************************************************************************/
		/* Get appropriate String Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public   bool  GetKeyValueEx(ref string sValKey, ref string sValName, 
										ref string sValData, RegistryKey hive)
		{
			
			// Same read as the string GetKeyValue, except that sValKey is a raw subkey path under
			// hive, so no table lookup takes place.
			bool ret_code = false;
			RegistryKey subKey = hive.OpenSubKey(sValKey);

			if (subKey !=null)
			{
				Object keyResult = subKey.GetValue(sValName);
				subKey.Close();
				if (keyResult !=null)
				{
					sValData = (string)keyResult; 
					ret_code = true;
				}
				else
					ret_code = false;
			}
			else
			{
				ret_code = false;
			}
		
			return ret_code;
		}

		/****************************************************************************/
		/* Get appropriate Numberic Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public bool  GetKeyValueEx(ref string sValKey, ref string sValName, 
									ref ulong lValData, RegistryKey hive)
		{
			
			// Raw-path counterpart of the numeric GetKeyValue; the same Convert.ToUInt64
			// conversions and exceptions apply.
			bool ret_code = false;
			RegistryKey subKey = hive.OpenSubKey(sValKey);

			if (subKey !=null)
			{
				Object keyResult = subKey.GetValue(sValName);
				subKey.Close();
				if (keyResult !=null)
				{
					lValData = Convert.ToUInt64(keyResult); 
					ret_code = true;
				}
				else
					ret_code = false;
			}
			else
			{
				ret_code = false;
			}
		
			return ret_code;
		}

		/****************************************************************************/
		/* Set appropriate String Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public   bool  SetKeyValue(REG_KEY_STR_ID regID, ref string sValName,
										ref string sVal, RegistryKey hive)
		{

			string hKey="";

			bool ret_code = GetEnumHkeyString(regID, ref hKey);

			if (ret_code)
			{
				// CreateSubKey opens the path for writing, creating it and any missing parent keys
				// when absent. Without write access it throws, and nothing here catches that.
				RegistryKey subKey = hive.CreateSubKey(hKey);
				if (subKey !=null)
				{
					// Overwrites any existing value of that name; with no value kind given, a
					// string is stored as REG_SZ.
					subKey.SetValue(sValName, sVal);
					subKey.Close();
					ret_code = true;
				}
				else
					ret_code = false;
			}

			return ret_code;
		}

		/****************************************************************************/
		/* Set appropriate Numeric Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public   bool  SetKeyValue(REG_KEY_STR_ID regID, ref string sValName,
									ref ulong lVal, RegistryKey hive)
		{

			string hKey="";

			bool ret_code = GetEnumHkeyString(regID, ref hKey);

			if (ret_code)
			{
				RegistryKey subKey = hive.CreateSubKey(hKey);
				if (subKey !=null)
				{
					// Without an explicit value kind, SetValue stores only int as DWORD, so a
					// ulong is written as its decimal text. The numeric getters parse that text
					// back through Convert.ToUInt64: 42UL is written as "42" and read back as 42.
					subKey.SetValue(sValName, lVal);
					subKey.Close();
					ret_code = true;
				}
				else
					ret_code = false;
			}

			return ret_code;
		}


		/****************************************************************************/
		/* Set appropriate String Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public  bool  SetKeyValueEx(ref string  sValKey, ref string sValName, 
										ref string  sValData, RegistryKey hive)
		{
			
			bool ret_code = false;
			// Raw-path counterpart of the string SetKeyValue; creates sValKey under hive if needed
			// and writes without any table lookup.
			RegistryKey subKey = hive.CreateSubKey(sValKey);

			if (subKey !=null)
			{
				subKey.SetValue(sValName, sValData); 
				subKey.Close();
				ret_code = true;
			}
			else
			{
				ret_code = false;
			}
		
			return ret_code;
		}

		/****************************************************************************/
		/* Set appropriate Numeric Value from the an HKEY (string) with a Value 
		/* Name (String)
		/****************************************************************************/
		public  bool  SetKeyValueEx(ref string sValKey, ref string sValName, 
										ref ulong lValData, RegistryKey hive)
		{
			
			bool ret_code = false;
			// Same ulong-as-text storage as the numeric SetKeyValue, under a raw subkey path.
			RegistryKey subKey = hive.CreateSubKey(sValKey);

			if (subKey !=null)
			{
				subKey.SetValue(sValName, lValData); 
				subKey.Close();
				ret_code = true;
			}
			else
			{
				ret_code = false;
			}
		
			return ret_code;
		}

		
		/// <summary>
		/// Removes the named value, not the key itself, from the table path for regID. Any failure
		/// comes back as false without a message.
		/// </summary>
		public  bool  DeleteKey(REG_KEY_STR_ID regID, ref string sValName, 
									RegistryKey hive)
		{
			string hKey="";

			bool ret_code = GetEnumHkeyString(regID, ref hKey);

			if (ret_code)
			{
				try
				{
					// CreateSubKey gives writable access, so a missing key is created empty before
					// DeleteValue runs. The using block disposes the key even when DeleteValue
					// throws.
					using (RegistryKey subKey = hive.CreateSubKey(hKey))
					{
						// DeleteValue throws when the value name is absent, so deleting a value
						// that is already gone reports false.
						subKey.DeleteValue(sValName);
					}
					ret_code = true;
				}
				catch
				{
					ret_code = false;
				}
			}
			else
			{
				ret_code = false;
			}

			return ret_code;
		}

		/// <summary>
		/// Raw-path version of DeleteKey that also shows the exception message in a modal
		/// MessageBox before returning false, so a failed delete blocks until the dialog is
		/// dismissed.
		/// </summary>
		public  bool  DeleteKeyEx(ref string sValKey, ref string sValName, 
									RegistryKey hive)
		{

			bool ret_code = false;

			try
			{
				using (RegistryKey subKey = hive.CreateSubKey(sValKey))
				{
					subKey.DeleteValue(sValName);
				}
				ret_code = true;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message.ToString());
				ret_code = false;
			}

			return ret_code;
		}
	}
}
