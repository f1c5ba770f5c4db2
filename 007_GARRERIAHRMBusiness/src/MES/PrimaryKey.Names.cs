// Names that Mes_Po_Plan.cs read as PrimaryKey.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class PrimaryKey
	{
		public const string STANDARD = "STANDARD";
	}
}
