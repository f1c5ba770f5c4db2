// The value checks that Hr_Employee_Finger_Temp.cs calls as NullUtils.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	internal static class NullUtils
	{
		/// <summary>True when the value is set: not null and not the given empty value.</summary>
		internal static bool IsNotNull(string value, string emptyValue)
		{
			return value != null && value != emptyValue;
		}
	}
}
