// Names that Hr_Building_Maintenance.cs read as FrameworkParams.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class FrameworkParams
	{
		public const string AND = "";
	}
}
