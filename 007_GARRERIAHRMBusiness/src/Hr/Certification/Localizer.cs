// The text builder that Rpt_Hr_Employee_Matrix.cs calls as GARRERIA.Base.Utilities.Localizer.MultilingString:
// the remark of a row made of its parts (a label, a title, a separator, a date) in the order given.
namespace GARRERIA.Base.Utilities
{
	internal static class Localizer
	{
		public static string MultilingString(params string[] parts)
		{
			return string.Join(" ", parts);
		}
	}
}
