// Names that Cd_Declaration_Update.cs read as cls_Tbl_Cd_Declaration_Update.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class cls_Tbl_Cd_Declaration_Update
	{
		public const string Field_CRDate = "Field_CRDate";
		public const string Field_CRUser = "Field_CRUser";
		public const string Field_Cont = "Field_Cont";
		public const string Field_Day_End = "Field_Day_End";
		public const string Field_Day_Start = "Field_Day_Start";
		public const string Field_Declaration = "Field_Declaration";
		public const string Field_Ship = "Field_Ship";
		public const string Field_UMdate = "Field_UMdate";
		public const string Field_UMuser = "Field_UMuser";
	}
}
