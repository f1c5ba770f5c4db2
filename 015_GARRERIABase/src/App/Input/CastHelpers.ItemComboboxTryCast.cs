// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	internal static class ItemComboboxCast2
	{
		internal static GARRERIA.Base.Classes.ItemCombobox TryCast(object value)
		{
			return value as GARRERIA.Base.Classes.ItemCombobox;
		}
	}
}
