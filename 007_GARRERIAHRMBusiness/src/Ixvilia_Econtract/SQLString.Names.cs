// The query store that Ixvilia_Hr_Employee_Econtract.cs reads as SQLString.SQLString.X. The store's
// texts are not in the source tree: a text reads as empty (as PackedStringTable does).
namespace GARRERIA.HRMBusiness.Ixvilia_Econtract.SQLString
{
	internal static class SQLString
	{
		internal static class StringQuery
		{
			public const string SP_Ixvilia_Hr_Employee_Econtract_ByEmployeeID_BetweenDay = "";
			public const string SP_Ixvilia_Hr_Employee_Econtract_Sign_ByEmployeeID_BetweenDay = "";
			public const string SP_Ixvilia_Hr_Employee_Econtract_ByID = "";
			public const string SP_Ixvilia_Hr_Employee_Econtract_ById_ByID = "";
			public const string SP_Location_Department_List_ByUser_Only = "";
			public const string SP_Location_Department_List_ByUser_Employee_with_type = "";
		}

		/// <summary>The parts of a stored query, the caller filling its parameters in (indexes 0 to 15); the texts read as empty.</summary>
		internal static string[] GetQueryParts(string query)
		{
			string[] parts = new string[16];
			for (int i = 0; i < parts.Length; i++)
				parts[i] = string.Empty;
			return parts;
		}
	}
}
