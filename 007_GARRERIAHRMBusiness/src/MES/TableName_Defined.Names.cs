// Names that Mes_Material_Po.cs read as TableName_Defined.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class TableName_Defined
	{
		public const string Mes_Material_Po = "Mes_Material_Po";
	}
}
