// The names that Hr_Building_Provider_Manager.cs reads through its alias CP (CP.Config.X, CP.Utils.X).
// The alias named GARRERIA.Base, which holds no such classes; it names this class instead, so
// the namespace GARRERIA.Base gets no Config or Utils of this folder's.
namespace GARRERIA.HRMBusiness.Building
{
	internal static class Hr_Building_Provider_Settings
	{
		/// <summary>The setting ids (X_CODE, their names are the ids) and default types (X_DEFAULT) of the manager's settings.</summary>
		internal static class Config
		{
			public const string Allow_Edit_Child_Org_CODE = "Allow_Edit_Child_Org_CODE";
			public const string Allow_Update_Dup_No_CODE = "Allow_Update_Dup_No_CODE";
			public const string Load_Config_Employee_CODE = "Load_Config_Employee_CODE";
			public const string Man_Type_Single_CODE = "Man_Type_Single_CODE";
			public const string Man_Type_Single_DEFAULT = "Man_Type_Single_DEFAULT";
			public const string No_Temp_CODE = "No_Temp_CODE";
			public const string Provider_Type_Single_CODE = "Provider_Type_Single_CODE";
			public const string Provider_Type_Single_DEFAULT = "Provider_Type_Single_DEFAULT";
			public const string Sequence_Control_CODE = "Sequence_Control_CODE";
		}

		/// <summary>The approval flags written to APPROVED_BY.</summary>
		internal static class Utils
		{
			public const string NO = "NO";
			public const string YES = "YES";
		}
	}
}
