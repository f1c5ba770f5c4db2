// The typed empty permission list of HiddenResources.cs, in a file of its own: it needs the business
// class UserPermission (007 Common), which the other hidden values of this part do not.
namespace Resources
{
	internal static class UserPermissionHolder
	{
		internal static System.Collections.Generic.List<GARRERIA.HRMBusiness.Common.UserPermission> UserPermissionList { get { return null; } }
	}
}

namespace Lookups
{
	internal static class UserPermissionHolder
	{
		internal static System.Collections.Generic.List<GARRERIA.HRMBusiness.Common.UserPermission> UserPermissionList { get { return null; } }
	}
}
