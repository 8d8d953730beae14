/*
 * Holds program-wide state as static members. These include the sizes of the mapping and settings
 * files, the paths of the INI and temporary binary files, driver and map names, and mode bytes and
 * flags. It also holds the one clsAppdata instance that the download code reads. Temporary
 * binaries and the user config go under the per-user application data folder, while the flash tool
 * is expected beside the application executable.
 */
namespace ProjGateway
{
	public class clsGlobalVariables
	{
		public const string PRODUCT = "Product";
		public const uint FW_FILE_SIZE = 234494;
		/// <summary>
		/// MAPPING_FILE_SIZE and SETTING_FILE_SIZE are passed with their temporary files to
		/// MakeBinaryFile by the download code.
		/// </summary>
		public const uint MAPPING_FILE_SIZE = 12287;
		public const uint SETTING_FILE_SIZE = 256;
		public static string strgConfigFile;
		public static string strgProductInfoINI;
		public static string strgDriver1INI;
		public static string strgDriver2INI;
		public static string[] sagDriver1MapNames;
		public static string[] sagDriver2MapNames;
		public static bool blnSaveFlage;
		public static bool blngHideSlvSrcID;
		public static bool blmBPDFirstTimeLoad;
		private clsUpdateLanguage UpdateLanguage = new clsUpdateLanguage();
		public enum enmProductTypes : byte
		{
			LYNX_GATEWAY,
			SER_TO_ETHE_CONV
		}
		public enum enmRegisterRWType : byte
		{
			READ_WRITE,
			/// <summary>
			/// READ_WRITE is 0 and READ_ONLY is explicitly 16 rather than 1.
			/// </summary>
			READ_ONLY = 16
		}
		public enum enmRegisterType : byte
		{
			BIT_ADDRESSED,
			REGISTER_ADDRESSED,
			BOTH_ADDRESSED
		}
		public enum enmBckBlkEnbDsb : byte
		{
			BckBlk_DISABLE = 0,
			BckBlk_ENABLE = 1
		}
		public static string PROJ_FILE_EXTENSION = ".gwy";
		public static string GATEWAY_SOFT_CAPTION = "Gateway";
		public static byte btgTivaHW_Low = 0x48;
		public static byte btgTivaHW_High = 0x1F;
		public static byte btgStellarisHW_Byte = 0xFF;
		public static int btgFirmwareHWByteLocation = 25;
		public static int btgDriverHWByteLocation = 500;
		public static byte btgHWByteLocationInBootp_LOW = 0xF5;
		public static byte btgHWByteLocationInBootp_High = 0xF6;
		public static byte btgBOOTPSizeReq = 0xF6;
		public static byte btgHWByteLocationInLocator_LOW = 62;
		public static byte btgHWByteLocationInLocator_High = 63;

		/// <summary>
		/// Created when this class's static fields are first initialized, so all code sees the same
		/// instance until this field is reassigned.
		/// </summary>
		public static clsAppdata ogAppdata = new clsAppdata();
		public static string strgCommandFile = "";
		/// <summary>
		/// Temporary files written before a download and deleted after a successful one.
		/// </summary>
		public static string strgFirmwareFile = System.IO.Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "Firmware.bin");
		public static string strgMappingFile = System.IO.Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "Mapping.bin");
		public static string strgSettingsFile = System.IO.Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "Settings.bin");
		public static string strgFlashFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Lynx_eflash.exe");
		public static string strgUserConfigFile = System.IO.Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "UserConfig.ini");
		public static byte btgTransparentMode = 0;
		public static byte btgSaveMode = 0;
		public static string strgDriver1Name = null;
		public static string strgDriver2Name = null;
		public static byte btgBackgroundMode = 0;
		public static bool blngWithProtocol = true;
		public static string strgSlvSrcHeaderName = null;
		public static string strgMtrDstHeaderName = null;
		public static string strgFirmwareCode = null;
		/// <summary>
		/// Protocol modes are kept as two-digit strings, "01" to "04".
		/// </summary>
		public static string strgMasterProtocolMode = "01";
		public static string strgSlaveProtocolMode = "02";
		public static string strgClientProtocolMode = "03";
		public static string strgServerProtocolMode = "04";
		/// <summary>
		/// Set by OpenFinderExecutable to the last matching file path; null until then.
		/// </summary>
		public static string strmFinderName = null;
		public static byte btgNumOfRecentFile = 4;

		public static int igServerNameLength = 64;
		public static int igFirmwareFileNameLength = 128;
		public static int igVendorLength = 64;
		public static byte igReadOnlyFileFlag = 0;
		public static byte btgFlagForRestore = 0;


	}
}
