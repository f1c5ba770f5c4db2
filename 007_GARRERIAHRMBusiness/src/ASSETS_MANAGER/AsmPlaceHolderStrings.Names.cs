// Names that Asm_Purchase.cs read as AsmPlaceHolderStrings.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsmPlaceHolderStrings
	{
		public const int EMPLOYEEID = 0;
		public const int LOGDATETIME = 0;
		public const int MACHINE_ID = 0;
		public const int TABLENAME = 0;
		public const int TIENO = 0;
		public const int USERNAME = 0;
	}
}
