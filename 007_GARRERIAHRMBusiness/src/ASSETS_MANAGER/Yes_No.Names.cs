// Names that Asm_Rotation.cs read as Yes_No.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Yes_No
	{
		public const string NO = "NO";
		public const string YES = "YES";
	}
}
