// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	internal static class DateTimeCast
	{
		internal static System.DateTime ToDateTime(object value)
		{
			return System.Convert.ToDateTime(value);
		}
	}
}
