namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// Decimal places FrmHr_Employee_Info_List gives its number columns: TYPE_INT, a whole number,
	/// shows none.
	/// </summary>
	internal static class DataType
	{
		public const int TYPE_INT = 0;
	}
}
