// Names that Asm_MtDm_Level.cs read as HRMConstFieldNames.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class HRMConstFieldNames
	{
		public const string COEFFICIENT = "COEFFICIENT";
		public const string DEL_IF = "DEL_IF";
		public const string GUID = "GUID";
		public const string LCODE = "LCODE";
		public const string LUPD = "LUPD";
		public const string MAXDAYS = "MAXDAYS";
		public const string UDEPT = "UDEPT";
		public const string UGID = "UGID";
		public const string UPERSON = "UPERSON";
		public const string VNAME = "VNAME";
	}
}
