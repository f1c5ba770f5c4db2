// The same kind of classes as PackedStringTable.cs and the other Hidden*.cs files, for the settings that the HR
// screens of part 008 (008_GARRERIAHRMUI/src/HR) read through obfuscated static classes. The payload is not in the
// source tree and these classes hold none: a flag reads as false and a number as zero, so the screens take
// their plain path (the catalogue loads its rows, the code box and "save and new" stay off).
namespace GARRERIA.HRMBusiness.HR
{
	// FrmDm_Rating_Register_EditList.cs: the store flag it builds Dm_Rating_Register with, and the code/save-new switches.
	internal static class Set_Variables
	{
		internal static readonly bool IsUsingStore = false;
		internal static readonly int UpdateCode = 0;
		internal static readonly int FlagSaveAndNew = 0;
	}
}

namespace GARRERIA.HRMUI.HR
{
	// Rpt_Employee_NameCard.cs: the stored statement its employee query starts from.
	internal static class SQLStore
	{
		internal static class Get_Employee_NameCard_Info
		{
			internal static readonly string Rpt_Get_Employee_Info = string.Empty;
		}
	}
}

namespace GARRERIA.HRMUI.HR
{
	// Rpt_Hr_Em_Assets.cs: the statements of the employee's asset report (header and detail).
	internal static class SQLM
	{
		internal static readonly string Rp_Hr_AssetTpye_sel = string.Empty;
		internal static readonly string Rp_Hr_AssetTpye_sel1 = string.Empty;
	}
}
