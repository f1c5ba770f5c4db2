// Names that Status_TS.cs read as Types.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Types
	{
		public const string String = "String";
	}
}
