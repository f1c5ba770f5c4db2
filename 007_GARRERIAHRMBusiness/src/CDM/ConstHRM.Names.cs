// Names that Cd_Rq_Declaration.cs read as ConstHRM.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class ConstHRM
	{
		public const string C_DBQuotationmask = "C_DBQuotationmask";
		public const string C_DataSource = "C_DataSource";
		public const string C_Disable_KhoaSoKhiGuiDuyet = "C_Disable_KhoaSoKhiGuiDuyet";
		public const string C_Disable_TrangThai_Cua_Giai_Trinh = "C_Disable_TrangThai_Cua_Giai_Trinh";
		public const string C_NameTable_D_CD_Declaration_Detail = "C_NameTable_D_CD_Declaration_Detail";
		public const string C_NameTable_D_CD_PD_Dependent = "C_NameTable_D_CD_PD_Dependent";
		public const string C_NameTable_D_CD_Personal_Income_Tax_Code = "C_NameTable_D_CD_Personal_Income_Tax_Code";
		public const string C_NameTable_D_CD_Rq_Declaration = "C_NameTable_D_CD_Rq_Declaration";
		public const string C_NameTable_D_HR_Employee = "C_NameTable_D_HR_Employee";
		public const string C_SQL_Select64Star = "";
		public const string C_StrID = "C_StrID";

		/// <summary>"SELECT * FROM table", with the condition as its WHERE clause when there is one.</summary>
		internal static string GetTemplateSelectStar(string tableName, string condition)
		{
			string sql = "SELECT * FROM " + tableName;
			return string.IsNullOrEmpty(condition) ? sql : sql + " WHERE " + condition;
		}

		/// <summary>The group is one of the groups the setting lists (separated by commas or semicolons).</summary>
		internal static bool IsCheckUserGroup(string groups, string userGroupId)
		{
			foreach (string g in (groups ?? string.Empty).Split(',', ';'))
			{
				if (string.Equals(g.Trim(), userGroupId))
					return true;
			}
			return false;
		}

		/// <summary>The value holds text (containing the given text when one is given).</summary>
		internal static bool IsContainText(string value, string text)
		{
			return !string.IsNullOrEmpty(value) && (text == null || value.Contains(text));
		}
	}

	// Names that Cd_Rq_Declaration.cs reads as TableInfo.X.
	internal static partial class TableInfo
	{
		public const string C_FieldNeId = "C_FieldNeId";
	}
}
