// Names that Mes_Material_Trans_Detail.cs read as FieldNameInfo.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class FieldNameInfo
	{
		public const string IsCheckId = "IsCheckId";
		public const string IsPrimaryKey = "IsPrimaryKey";
	}
}
