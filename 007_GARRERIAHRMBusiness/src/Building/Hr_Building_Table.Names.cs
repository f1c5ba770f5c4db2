// Names that Hr_Building_Manager.cs read as Hr_Building_Table.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Building_Table
	{
		public const string BUILDING_TYPE_ID = "BUILDING_TYPE_ID";
		public const string BUILDING_TYPE_NAME = "BUILDING_TYPE_NAME";
		public const string CURRENCY_ID = "CURRENCY_ID";
		public const string DATE_TRAN_FIELD = "DATE_TRAN_FIELD";
		public const string EQUIPMENT_ID = "EQUIPMENT_ID";
		public const string EQUIPMENT_NAME = "EQUIPMENT_NAME";
		public const string HR_BUILDING = "HR_BUILDING";
		public const string HR_BUILDING_TRAN = "HR_BUILDING_TRAN";
		public const string HR_BUILDING_TYPE = "HR_BUILDING_TYPE";
		public const string HR_EQUIPMENT = "HR_EQUIPMENT";
		public const string IS_APPROVED = "IS_APPROVED";
		public const string NO_TRAN_FIELD = "NO_TRAN_FIELD";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string TRANTYPE_ID = "TRANTYPE_ID";
		public const string TRANTYPE_NAME = "TRANTYPE_NAME";
		public const string TRAN_ID_FIELD = "TRAN_ID_FIELD";
	}
}
