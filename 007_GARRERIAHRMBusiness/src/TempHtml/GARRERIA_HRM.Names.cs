// Names that Rpt_Msg_Evaluation_Employee_Violation.cs read as GARRERIA_HRM.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIA_HRM
	{
		public static class Constant
		{
			public const string HRM_MEMBER_TEMP_FILE_DIR = "HRM_MEMBER_TEMP_FILE_DIR";
		}
	}
}
