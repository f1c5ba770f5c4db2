// Names that Dm_His_Service.cs, Dm_His_Service_Group.cs, Dm_His_Service_Type.cs read as B.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class B
	{
		public const string ClassName = "ClassName";
		public const string Fields_Create_Date = "Fields_Create_Date";
		public const string Fields_Create_Uid = "Fields_Create_Uid";
		public const string Fields_Group_Name = "Fields_Group_Name";
		public const string Fields_HIErrorCode = "Fields_HIErrorCode";
		public const string Fields_HIMessage = "Fields_HIMessage";
		public const string Fields_ID = "Fields_ID";
		public const string Fields_Service_Group_Code = "Fields_Service_Group_Code";
		public const string Fields_Service_Type_Code = "Fields_Service_Type_Code";
		public const string Fields_Type_Code = "Fields_Type_Code";
		public const string Fields__Normal_Price = "Fields__Normal_Price";
		public const string Fields__Service_Code = "Fields__Service_Code";
		public const string Fields__Service_Name = "Fields__Service_Name";
		public const string MaTableName = "MaTableName";
	}
}
