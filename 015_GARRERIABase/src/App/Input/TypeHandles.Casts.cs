// Casts the 014 screens call by name: each does the cast its name states.
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;

namespace TypeHandles
{
	internal static class ItemCaster
	{
		internal static Dm_Item UnboxItem(object value)
		{
			return (Dm_Item)value;
		}
	}
}
