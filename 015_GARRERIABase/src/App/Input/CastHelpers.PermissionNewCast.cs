// A cast or holder the 003 code calls by name: it does the cast or holds the object its name states.
using System.Windows.Forms;

namespace CastHelpers
{
	using System.Windows.Forms;

	// Casts and holders the 003 code calls by name: each does the cast or holds the object its
	// name states.
	internal static class PermissionNewCast
	{
		internal static GARRERIA.Base.Security.Sec_Permission_New CastToPermissionNew(object value)
		{
			return (GARRERIA.Base.Security.Sec_Permission_New)value;
		}
	}
}
