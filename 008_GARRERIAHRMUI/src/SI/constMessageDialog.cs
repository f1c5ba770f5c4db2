namespace GARRERIA.HRMUI.SI
{
	/// <summary>
	/// Captions of the wait dialogs of the SI screens (FrmHr_Employee_Up_Salary_View); each
	/// holds its message id.
	/// </summary>
	internal static class constMessageDialog
	{
		internal const string c_Loading = "c_Loading";
	}
}
