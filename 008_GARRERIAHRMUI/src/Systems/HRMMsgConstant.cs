namespace GARRERIA.HRMBusiness
{
	/// <summary>
	/// Message ids the HRM reports localize through MsgManager (Rpt_Template_Feedback_login).
	/// </summary>
	internal static class HRMMsgConstant
	{
		internal const string REPORT_CREATED_STED = "REPORT_CREATED_STED";
		internal const string REPORT_BROTHER = "REPORT_BROTHER";
		internal const string REPORT_YEAR = "REPORT_YEAR";
	}
}
