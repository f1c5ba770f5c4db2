// Names that Rpt_Email_Hr_Plan_OverTime_New_V1.cs read as Job_Recruitment_Plan_Hr_Declare_Head.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Job_Recruitment_Plan_Hr_Declare_Head
	{
		public const string _Pr_key = "_Pr_key";
	}
}
