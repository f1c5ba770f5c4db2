// Names that Dg_Statistics.cs read as TIME_CONVERT.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class TIME_CONVERT
	{
		public const string END_HOUR = "END_HOUR";
		public const string END_MINUTE = "END_MINUTE";
		public const string START_HOUR = "START_HOUR";
	}
}
