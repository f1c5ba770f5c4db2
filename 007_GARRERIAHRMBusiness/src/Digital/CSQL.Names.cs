// Names that Dg_Import_Scheme_Detail.cs read as CSQL.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class CSQL
	{
		public const string AND = "";
		public const string EQUAL = "EQUAL";
		public const string FROM = "";
		public const string FR_KEY = "FR_KEY";
		public const string ORDER_BY = "";
		public const string SELECT_SCHEMA = "SELECT_SCHEMA";
		public const string SELECT_STAR = "SELECT_STAR";
		public const string SELECT_TOP_N = "SELECT_TOP_N";
		public const string WHERE = "";
	}
}
