// Members that Hr_Rec_Job_Description reads and that no piece of the class declares: the column names
// (strX names the column X).
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Rec_Job_Description
	{
		public const string strDEPT_ID = "DEPT_ID";
		public const string strDESCRIPTION = "DESCRIPTION";
		public const string strDIVI_ID = "DIVI_ID";
		public const string strFR_AGES = "FR_AGES";
		public const string strFR_HEIGHT = "FR_HEIGHT";
		public const string strIS_INDECENT_WORD = "IS_INDECENT_WORD";
		public const string strLANG_CULTURE_NAME = "LANG_CULTURE_NAME";
		public const string strLOCATION = "LOCATION";
		public const string strNOTE = "NOTE";
		public const string strORG_ID = "ORG_ID";
		public const string strPOS_ID = "POS_ID";
		public const string strREC_REASON = "REC_REASON";
		public const string strREC_REQUEST_DATE = "REC_REQUEST_DATE";
		public const string strSECT_ID = "SECT_ID";
		public const string strSEX_TYPE = "SEX_TYPE";
		public const string strTOTAL = "TOTAL";
		public const string strTO_AGES = "TO_AGES";
		public const string strTO_HEIGHT = "TO_HEIGHT";
		public const string strCRE_BY = "CRE_BY";
		public const string strCRE_DATE = "CRE_DATE";
		public const string strFR_KEY = "FR_KEY";
		public const string strSTATUS = "STATUS";
	}
}
