// The value conversion that Hr_Rotation_Assets_Manager.cs calls as DAO.GetDecimal(value).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class DAO
	{
		/// <summary>The value as a number; an empty value gives zero (as StringSupport.GetDecimal).</summary>
		internal static decimal GetDecimal(object value)
		{
			return StringSupport.GetDecimal(value);
		}
	}
}
