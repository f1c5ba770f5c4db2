// Names that Dg_Statistics.cs read as CACHE_REPORT.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CACHE_REPORT
	{
		public const string Arrive = "Arrive";
		public const string Wait_Click = "Wait_Click";
	}
}
