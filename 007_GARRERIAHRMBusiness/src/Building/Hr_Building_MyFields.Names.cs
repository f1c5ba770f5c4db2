// Names that Hr_Building_Pay_Ground.cs read as Hr_Building_MyFields.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Building_MyFields
	{
		public const string BUILDING_GROUND_CODE = "BUILDING_GROUND_CODE";
		public const string BUILDING_GROUND_NAME = "BUILDING_GROUND_NAME";
		public const string BUILDING_GROUND_OID = "BUILDING_GROUND_OID";
		public const string BUILDING_OID = "BUILDING_OID";
		public const string CHANGED_BY = "CHANGED_BY";
		public const string CHANGED_DATE = "CHANGED_DATE";
		public const string CREATED_BY = "CREATED_BY";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string IS_ACTIVE = "IS_ACTIVE";
		public const string REMARK = "REMARK";
		public const string TEMP_OID = "TEMP_OID";
	}
}
