using System;

// The conversion that Hr_Contract_Provider_Manager.cs calls on a row value as value.ToD().
namespace GARRERIA.HRMBusiness.Building
{
	internal static class ValueExtensions
	{
		/// <summary>The value as a number; an empty value (null, DBNull, "") gives zero.</summary>
		internal static decimal ToD(this object value)
		{
			return value == null || value == DBNull.Value || value.ToString().Length == 0 ? 0m : Convert.ToDecimal(value);
		}
	}
}
