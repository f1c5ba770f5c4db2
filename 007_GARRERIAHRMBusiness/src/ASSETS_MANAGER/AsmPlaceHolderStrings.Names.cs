// Names that Asm_Purchase.cs read as AsmPlaceHolderStrings.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsmPlaceHolderStrings
	{
		public const string EMPLOYEEID = "EMPLOYEEID";
		public const string LOGDATETIME = "LOGDATETIME";
		public const string MACHINE_ID = "MACHINE_ID";
		public const string TABLENAME = "TABLENAME";
		public const string TIENO = "TIENO";
		public const string USERNAME = "USERNAME";
	}
}
