// Names that As_Rotation_Assets_Status.cs read as As_Rotation_Assets_Status_Const.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class As_Rotation_Assets_Status_Const
	{
		public const string ASSETS_ID = "ASSETS_ID";
		public const string ASSETS_NAME = "ASSETS_NAME";
		public const string ASSETS_NO = "ASSETS_NO";
		public const string ASSETS_TEMPLATE_ID = "ASSETS_TEMPLATE_ID";
		public const string ASSETS_TYPE_ID = "ASSETS_TYPE_ID";
		public const string BORROW_STATUS = "BORROW_STATUS";
		public const string BRANCH_ID = "BRANCH_ID";
		public const string CORE = "CORE";
		public const string CREATED_BY = "CREATED_BY";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string DATE_END = "DATE_END";
		public const string DATE_START = "DATE_START";
		public const string DEPARTMENT_ID = "DEPARTMENT_ID";
		public const string DESCRIPTION = "";
		public const string EMPLOYEE_CREATE = "EMPLOYEE_CREATE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string ID = "ID";
		public const string JOB_POSITION_ID = "JOB_POSITION_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string MANAGER_ORG_ID = "MANAGER_ORG_ID";
		public const string MINISTRY_ID = "MINISTRY_ID";
		public const string NAME = "NAME";
		public const string NOTE = "NOTE";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string QUANTITY = "QUANTITY";
		public const string REGION_ID = "REGION_ID";
		public const string REQUEST_TYPE_ID = "REQUEST_TYPE_ID";
		public const string ROTATION_STATUS = "ROTATION_STATUS";
		public const string ROTATION_TYPE_ID = "ROTATION_TYPE_ID";
		public const string ROW_NAME = "ROW_NAME";
		public const string TABLE_NAME = "As_Rotation_Assets_Status_Const";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_ID = "TRAN_ID";
		public const string UNIT_ID = "UNIT_ID";
		public const string UPDATED_BY = "UPDATED_BY";
		public const string UPDATED_DATE = "UPDATED_DATE";
		public const string VP_ID = "VP_ID";
	}
}
