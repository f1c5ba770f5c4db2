// Names that Rpt_Msg_Evaluation_Employee_Violation.cs read as GARRERIAModule.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIAModule
	{
		public const string MOD_HRM = "MOD_HRM";
	}
}
