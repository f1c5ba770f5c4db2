// Names that A.01b394d97b9e31180dbe20b3bfdddf4b6.cs read as SystemVarInfo.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class SystemVarInfo
	{
		public const string FTSHRM_NEW_NO = "FTSHRM_NEW_NO";
	}
}
