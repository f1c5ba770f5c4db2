// Names that A.01b394d97b9e31180dbe20b3bfdddf4b6.cs read as ConfigGroup.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ConfigGroup
	{
		public const string DEPARTMENT = "DEPARTMENT";
		public const string SYSTEM = "SYSTEM";
	}
}
