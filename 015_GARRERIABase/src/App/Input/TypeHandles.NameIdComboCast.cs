// A cast the 014 screens call by name.
using GARRERIA.Base.Controls;

namespace TypeHandles
{
	internal static class NameIdComboCast
	{
		internal static GARRERIANameIDCom CastToNameIdCombo(object value)
		{
			return (GARRERIANameIDCom)value;
		}
	}
}
