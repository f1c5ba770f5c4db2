using System;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Value conversions FrmPrint_PrDetail makes on grid cells and editor values: DBNull and null
	/// give 0 and DateTime.MinValue.
	/// </summary>
	internal static class ConvertTool
	{
		public static decimal ToDecimal(object value)
		{
			return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
		}

		public static DateTime ToDateTime(object value)
		{
			return value == null || value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
		}
	}
}
