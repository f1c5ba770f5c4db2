// Names that Mes_Po_Detail_Attr.cs read as DbTableEnumType.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class DbTableEnumType
	{
		public const string dmCustomTable = "dmCustomTable";
	}
}
