// Members that Hr_Rec_Job_Description reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Rec_Job_Description
	{
		public const string strDEPT_ID = "strDEPT_ID";
		public const string strDESCRIPTION = "";
		public const string strDIVI_ID = "strDIVI_ID";
		public const string strFR_AGES = "strFR_AGES";
		public const string strFR_HEIGHT = "strFR_HEIGHT";
		public const string strIS_INDECENT_WORD = "strIS_INDECENT_WORD";
		public const string strLANG_CULTURE_NAME = "strLANG_CULTURE_NAME";
		public const string strLOCATION = "strLOCATION";
		public const string strNOTE = "strNOTE";
		public const string strORG_ID = "strORG_ID";
		public const string strPOS_ID = "strPOS_ID";
		public const string strREC_REASON = "strREC_REASON";
		public const string strREC_REQUEST_DATE = "strREC_REQUEST_DATE";
		public const string strSECT_ID = "strSECT_ID";
		public const string strSEX_TYPE = "strSEX_TYPE";
		public const string strTOTAL = "strTOTAL";
		public const string strTO_AGES = "strTO_AGES";
		public const string strTO_HEIGHT = "strTO_HEIGHT";
	}
}
