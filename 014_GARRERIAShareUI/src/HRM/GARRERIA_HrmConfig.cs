using System.Configuration;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
	/// The HRM settings of the program's configuration (GARRERIAMain.Config) that FrmSelectEmployee
	/// reads: each is the appSettings value of the same name as a number, 0 when it is missing or
	/// not a number.
	/// </summary>
	public class GARRERIA_HrmConfig
	{
		public int School_Registration_Valid;
		public int ShowTreeList;

		public static explicit operator GARRERIA_HrmConfig(Configuration config)
		{
			GARRERIA_HrmConfig hrm = new GARRERIA_HrmConfig();
			hrm.School_Registration_Valid = Read(config, "School_Registration_Valid");
			hrm.ShowTreeList = Read(config, "ShowTreeList");
			return hrm;
		}

		private static int Read(Configuration config, string key)
		{
			int parsedSetting;
			KeyValueConfigurationElement setting = config == null ? null : config.AppSettings.Settings[key];
			return setting != null && int.TryParse(setting.Value, out parsedSetting) ? parsedSetting : 0;
		}
	}
}
