// Names that Dg_Statistics.cs read as ParameterName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class ParameterName
	{
		public const int CLEARED_STATUS = 0;
		public const string DAY = "DAY";
		public const string DAY_START = "DAY_START";
		public const string LAST_DAY = "LAST_DAY";
	}
}
