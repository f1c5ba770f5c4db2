// Names that Dm_His_Service.cs read as Dm_His_Service_Type.X.Y.
namespace GARRERIA.HRMBusiness.HIS
{
	public partial class Dm_His_Service_Type
	{
		public static class B
		{
			public const string ClassName = "ClassName";
			public const string ClassNameGet = "ClassNameGet";
			public const string Fields_Create_Date = "Fields_Create_Date";
			public const string Fields_Create_Uid = "Fields_Create_Uid";
			public const string Fields_ID = "Fields_ID";
			public const string Fields_Type_Code = "Fields_Type_Code";
			public const string MaTableName = "MaTableName";
		}
	}
}
