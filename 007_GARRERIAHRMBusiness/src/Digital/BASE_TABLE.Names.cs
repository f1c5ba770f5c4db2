// Names that Dg_QuaTrinhMM.cs read as BASE_TABLE.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class BASE_TABLE
	{
		public const string SM_USER = "SM_USER";
	}
}
