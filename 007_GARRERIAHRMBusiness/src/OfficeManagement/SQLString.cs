// The check that Ofm_Equipment_Provide_List.cs calls as SQLString.isNullOrEmty(value, emptyValue).
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class SQLString
	{
		/// <summary>The value is empty: null, "" or equal to the given empty value.</summary>
		internal static bool isNullOrEmty(string value, string emptyValue)
		{
			return string.IsNullOrEmpty(value) || string.Equals(value, emptyValue);
		}
	}
}
