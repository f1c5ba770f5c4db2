// Names that Dg_Plan_Source.cs reads as GARRERIA.Global.TableName.X (table names: its own table and the
// lookup tables it loads into its DataSet) and GARRERIA.Global.Resource.X (a resource id).
namespace GARRERIA.Global
{
	internal static class TableName
	{
		public const string Dg_Plan_Source = "Dg_Plan_Source";
		public const string Tbl_Hr_Position = "Tbl_Hr_Position";
		public const string Hr_Department = "Hr_Department";
		public const string Hr_Organization = "Hr_Organization";
		public const string Hr_Area = "Hr_Area";
	}

	internal static class Resource
	{
		public const string Remark = "Remark";
	}
}
