// Names that Asm_Rotation_Manager.cs read as Asm_Rotation.X.Y.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Rotation
	{
		public const string CONST_FIELD_ASSETS_STATUS = "CONST_FIELD_ASSETS_STATUS";
		public const string CONST_FIELD_POSTINGDATE = "CONST_FIELD_POSTINGDATE";
		public const string CONST_FIELD_ROTATION_TYPE = "CONST_FIELD_ROTATION_TYPE";
		public const string CONST_FIELD_TRANDATE = "CONST_FIELD_TRANDATE";
		public const string CONST_FIELD_TRANID = "CONST_FIELD_TRANID";
		public const string CONST_FIELD_TRANNO = "CONST_FIELD_TRANNO";
		public const string CONST_FIELD_USER_NAME_FROM = "CONST_FIELD_USER_NAME_FROM";
		public const string CONST_FIELD_USER_NAME_TO = "CONST_FIELD_USER_NAME_TO";
		public const string CONST_FIELD_USER_NAME_TO_ID = "CONST_FIELD_USER_NAME_TO_ID";
		public const string FIRST_ROW_INDEX = "FIRST_ROW_INDEX";
		public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
		public const string NEXT_ROW_INDEX = "NEXT_ROW_INDEX";
	}
}
