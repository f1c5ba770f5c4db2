// Names that JALMETEC_Dm_Employee_Reward.cs, JALMETEC_Dm_Reward.cs, JALMETEC_Dm_Type_Document.cs read as JALMETEC_Static.X.Y.
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	public static partial class JALMETEC_Static
	{
		public const string BRAND = "BRAND";
		public const string COMPANY = "COMPANY";
		public const string DATE = "DATE";
		public const string DEPARTMENT = "DEPARTMENT";
		public const string ENTITLE = "ENTITLE";
		public const string ENTITLE_TABLE = "ENTITLE_TABLE";
		public const string ID = "ID";
		public const string ID_DM_REWARD = "ID_DM_REWARD";
		public const string ID_EMPLOYEE = "ID_EMPLOYEE";
		public const string ID_TYPE_DOCUMENT = "ID_TYPE_DOCUMENT";
		public const string JALMETEC_DM_EMPLOYEE_REWARD = "JALMETEC_DM_EMPLOYEE_REWARD";
		public const string JALMETEC_DM_REWARD = "JALMETEC_DM_REWARD";
		public const string JALMETEC_DM_TYPE_DOCUMENT = "JALMETEC_DM_TYPE_DOCUMENT";
		public const string NAME = "NAME";
		public const string NAME2 = "NAME2";
		public const string NAME4 = "NAME4";
		public const string NO = "NO";
		public const string NOTE = "NOTE";
	}
}
