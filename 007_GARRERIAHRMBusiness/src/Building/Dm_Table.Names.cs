// Names that Hr_Building_Manager.cs read as Dm_Table.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Dm_Table
	{
		public const string COMP_NAME = "COMP_NAME";
		public const string EMPLOYEE = "EMPLOYEE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
		public const string ITEM = "ITEM";
		public const string ITEM_ID = "ITEM_ID";
		public const string OBSOLETE = "OBSOLETE";
		public const string ORGANIZATION = "ORGANIZATION";
		public const string ORGANIZATION_TYPE = "ORGANIZATION_TYPE";
		public const string ORGANIZATION_TYPE_ID = "ORGANIZATION_TYPE_ID";
		public const string ORGANIZATION_TYPE_NAME = "ORGANIZATION_TYPE_NAME";
		public const string SECUSER = "SECUSER";
		public const string UNIT = "UNIT";
		public const string UNIT_NAME = "UNIT_NAME";
		public const string USER_ID = "USER_ID";
	}
}
