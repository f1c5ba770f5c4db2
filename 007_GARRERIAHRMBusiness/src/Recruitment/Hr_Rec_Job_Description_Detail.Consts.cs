// Members that Hr_Rec_Job_Description_Detail reads and that no piece of the class declares: the column names
// (strX names the column X).
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Rec_Job_Description_Detail
	{
		public const string strDM_FR_KEY = "DM_FR_KEY";
		public const string strDM_LEVEL = "DM_LEVEL";
		public const string strROUTE_TYPE = "ROUTE_TYPE";
		public const string strTYPE_CODE = "TYPE_CODE";
		public const string strCRE_BY = "CRE_BY";
		public const string strCRE_DATE = "CRE_DATE";
		public const string strFR_KEY = "FR_KEY";
		public const string strSTATUS = "STATUS";
	}
}
