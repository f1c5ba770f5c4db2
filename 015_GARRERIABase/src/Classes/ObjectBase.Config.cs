using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// The configuration values (SYS_TRAN_CONFIG) of a transaction, for business objects that read
	/// them themselves (a transaction's manager reads its own through ManagerBase).
	/// </summary>
	public partial class ObjectBase
	{
		/// <summary>The key flag FieldManager.GetFieldInfo takes for a key column, a unique column and a required column.</summary>
		protected const int PRIMARYKEY = 1;
		protected const int UNIQUE = 0;
		protected const int REQUIRED = 0;

		/// <summary>Null until LoadConfigValue has run.</summary>
		public Hashtable ConfigHashTable;

		/// <summary>Reads the configuration values saved for the transaction tranid.</summary>
		public void LoadConfigValue(string tranid)
		{
			Hashtable values = new Hashtable();
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select CONFIG_ID, CONFIG_VALUE from SYS_TRAN_CONFIG where TRAN_ID = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID"));
			GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
			foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_CONFIG").Rows)
			{
				string configText = row["CONFIG_VALUE"] == DBNull.Value ? string.Empty : row["CONFIG_VALUE"].ToString().Trim();
				object configValue = configText;
				if (configText == "1" || string.Equals(configText, "TRUE", StringComparison.OrdinalIgnoreCase)) configValue = true;
				else if (configText == "0" || string.Equals(configText, "FALSE", StringComparison.OrdinalIgnoreCase)) configValue = false;
				values[row["CONFIG_ID"].ToString().Trim().ToUpper()] = configValue;
			}
			ConfigHashTable = values;
		}

		/// <summary>A loaded configuration value ("1"/"0" read as true/false); false when the item is not set.</summary>
		public object GetConfigValue(string configid)
		{
			object configValue = ConfigHashTable == null ? null : ConfigHashTable[configid.ToUpper()];
			return configValue ?? false;
		}
	}
}
