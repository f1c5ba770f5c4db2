// Names and steps that Asm_Assets.7.cs, Dm_Assets_Statistics.cs read as SQLString.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SQLString
	{
		public const string REPORTER_DM = "REPORTER_DM";
		public static class As_Assets
		{
			public const string Get_Asset_Decrease_In_Month = "Get_Asset_Decrease_In_Month";
			public const string Get_Asset_Decrease_In_Month_Part2 = "Get_Asset_Decrease_In_Month_Part2";
			public const string Get_Asset_Decrease_In_Month_Part3 = "Get_Asset_Decrease_In_Month_Part3";
			public const string Get_Asset_Decrease_In_Month_Part3_End = "Get_Asset_Decrease_In_Month_Part3_End";
			public const string LoadAssets = "LoadAssets";

			/// <summary>The statement of an asset report (its name stands for the stored text, like the constants above).</summary>
			internal static string Get_Asset_Change_In_Month(string sysDatabase)
			{
				return "Get_Asset_Change_In_Month";
			}

			internal static string Get_Asset_Quantity_In_Day(string erpDatabase, string sysDatabase)
			{
				return "Get_Asset_Quantity_In_Day";
			}
		}

		/// <summary>
		/// The column filters Asm_Assets.7 puts into a report statement through its marks. The stored
		/// statements are not in the tree (their names stand for them), so there is no mark to fill and
		/// the statement is returned as it is.
		/// </summary>
		internal static class AREncodeDecode
		{
			internal static string EncodeOrDecodeColumn(string sql, string column, string database)
			{
				return sql;
			}

			internal static string EncodeOrDecodeColumnIn(string sql, string column, string databaseOrList, string idColumn)
			{
				return sql;
			}
		}

		internal static class Shared
		{
			/// <summary>The statement parts[0] with {0}, {1} ... filled by the other parts.</summary>
			internal static string Queries(string[] parts)
			{
				string[] values = new string[parts.Length - 1];
				System.Array.Copy(parts, 1, values, 0, values.Length);
				return string.Format(parts[0], values);
			}
		}

		internal static class Fw_reportConfigura
		{
			/// <summary>The report group ids of an organization: the organization and its children as the
			/// caller gives them (the list ends with a separator, which the caller trims).</summary>
			internal static string List_Group_Report_ID(string objectType, string organizationId, string organizationType, string childIds)
			{
				return childIds;
			}
		}
	}
}
