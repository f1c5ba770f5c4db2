// The reset that Hr_Frames_Time_Work.cs calls on its decimal counters as x.setDefaultValue().
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	internal static class DecimalExtensions
	{
		/// <summary>Sets the variable to decimal's default value, zero.</summary>
		internal static void setDefaultValue(this ref decimal value)
		{
			value = default(decimal);
		}
	}
}
