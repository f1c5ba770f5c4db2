// Names that Asm_Rotation_Manager.cs read as Asm_Assets.X.Y.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Assets
	{
		public const string CONST_FIELD_ISACTIVE = "CONST_FIELD_ISACTIVE";
		public const string CONST_FIELD_STATUS = "CONST_FIELD_STATUS";
		public const string CONST_FIELD_USER_ID = "CONST_FIELD_USER_ID";
		public const string CONST_FIELD_USER_NAME = "CONST_FIELD_USER_NAME";
		public const string CONST_FIELD_USER_NAME_OLD = "CONST_FIELD_USER_NAME_OLD";
		public const string KeyFields = "KeyFields";
	}
}
