using System;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// Utils.Get_Name, which FrmHr_Time_Tmp_Type_List uses for its table and column names: the name
	/// of the type it is given.
	/// </summary>
	internal static class Utils
	{
		public static string Get_Name(Type type)
		{
			return type.Name;
		}
	}
}
