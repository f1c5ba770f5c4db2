using System;

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// Marks the manager's overrides as [GARRERIAMute]; nothing reads the mark.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class GARRERIAMuteAttribute : Attribute
	{
	}
}
