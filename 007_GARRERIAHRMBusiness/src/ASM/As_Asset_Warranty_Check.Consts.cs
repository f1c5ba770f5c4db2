// Members that As_Asset_Warranty_Check reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Asset_Warranty_Check
	{
		public const string COSTCENTER_INFO_DBNAME = "COSTCENTER_INFO_DBNAME";
		public const string COSTCENTER_INFO_PRIMARYKEY = "COSTCENTER_INFO_PRIMARYKEY";
		public const string COSTCENTER_INFO_SQLSTR = "";
		public const string DIAGNOSIS_SHORT_INFO_DBNAME = "DIAGNOSIS_SHORT_INFO_DBNAME";
		public const string DIAGNOSIS_SHORT_INFO_PRIMARYKEY = "DIAGNOSIS_SHORT_INFO_PRIMARYKEY";
		public const string DIAGNOSIS_SHORT_INFO_SQLSTR = "";
		public const string PRODUCT_INFO_DBNAME = "PRODUCT_INFO_DBNAME";
		public const string PRODUCT_INFO_PRIMARYKEY = "PRODUCT_INFO_PRIMARYKEY";
		public const string PRODUCT_INFO_SQLSTR = "";
	}
}
