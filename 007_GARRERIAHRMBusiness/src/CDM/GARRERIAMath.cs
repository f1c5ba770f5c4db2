using GARRERIA.Base.Systems;

// Cd_Declaration_Item_Plan.cs: GARRERIAMath.Add (the new extant count) and GARRERIAConstant.AddSession
// (the marker of the parameter it binds under that name).
namespace GARRERIA.HRMBusiness.CDM
{
	internal static class GARRERIAMath
	{
		internal static decimal Add(decimal first, decimal second)
		{
			return first + second;
		}
	}

	internal static partial class GARRERIAConstant
	{
		internal static string AddSession(string parameterName)
		{
			return "@" + parameterName;
		}
	}
}
