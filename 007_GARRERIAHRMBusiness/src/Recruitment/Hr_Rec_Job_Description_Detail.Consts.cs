// Members that Hr_Rec_Job_Description_Detail reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Rec_Job_Description_Detail
	{
		public const string strDM_FR_KEY = "strDM_FR_KEY";
		public const string strDM_LEVEL = "strDM_LEVEL";
		public const string strROUTE_TYPE = "strROUTE_TYPE";
		public const string strTYPE_CODE = "strTYPE_CODE";
	}
}
