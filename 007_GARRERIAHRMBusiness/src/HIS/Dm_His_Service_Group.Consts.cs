// Names that Dm_His_Service.cs read as Dm_His_Service_Group.X.Y.
namespace GARRERIA.HRMBusiness.HIS
{
	public partial class Dm_His_Service_Group
	{
		public static class B
		{
			public const string ClassName = "ClassName";
			public const string ClassNameGet = "ClassNameGet";
			public const string Fields_Create_Date = "Fields_Create_Date";
			public const string Fields_Create_Uid = "Fields_Create_Uid";
			public const string Fields_Group_Name = "Fields_Group_Name";
			public const string Fields_ID = "Fields_ID";
			public const string MaTableName = "MaTableName";
		}
	}
}
