// Names that His_Rate_Com.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class Constant
	{
		public static class SQLString
		{
			public const string SELECT_HIS_RATE_COM = "";
		}
		public static class Sharp
		{
			public const string WHERE_CONDITION = "WHERE_CONDITION";
		}
	}
}
