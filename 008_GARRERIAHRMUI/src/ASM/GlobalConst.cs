namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// Constants of the asset request print (FrmHr_Asset_Rq_Print).
	/// </summary>
	internal static class GlobalConst
	{
		internal const int int_zero = 0;
		internal const string str_Table_Name_ASM_GroupRequest = "ASM_GroupRequest";
	}
}
