// The list helper that Hr_Shift_Plan.cs calls as GARRERIAValue.NewString.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	internal static class GARRERIAValue
	{
		/// <summary>The list with value added to its end, separated by a comma.</summary>
		internal static string NewString(string list, string value)
		{
			return NewString(list, value, ",");
		}

		/// <summary>The list with value added to its end, separated by separator.</summary>
		internal static string NewString(string list, string value, string separator)
		{
			return string.IsNullOrEmpty(list) ? value : list + separator + value;
		}
	}
}
