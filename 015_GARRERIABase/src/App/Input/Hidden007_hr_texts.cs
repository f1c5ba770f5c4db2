// The same kind of classes as PackedStringTable.cs and HiddenTables*.cs, for the texts that the HR classes of part 007
// (007_GARRERIAHRMBusiness/src/Hr, files before Hr_Employee_Infor, and Hr/Certification) read by number. The payload
// is not in the source tree and these classes hold none: a text reads as empty, so the code paths that need them
// find nothing.
namespace GARRERIA.Base.Utilities
{
	internal static class Global
	{
		internal static string ArraySign(int index) { return string.Empty; }
	}
}

namespace GARRERIA.HRMBusiness.HR
{
	// The numbers that Dm_Timesheet_Year_Sabbatical_New's type constructor reads into its static fields.
	internal static class DecimalResources
	{
		internal static void Init(ref decimal value) { value = 0m; }
	}
}

namespace GARRERIA.HRMBusiness.HR
{
	// The statements and parameter kinds that Hr_Certification_View.ByTimeSheet.cs reads by number.
	internal static class ObjectGlobal
	{
		internal static string SqlManagement_GetSql(int index) { return string.Empty; }

		internal static class NumberTypeEnum
		{
			internal const int StringN100 = 0;
			internal const int DateTimeN = 0;
			internal const int IntegerN = 0;
		}
	}
}
