// Names that Rpt_Leave_Hour_Import.cs read as WFPM_Template_Settings.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class WFPM_Template_Settings
	{
		public const string CONST_TEMPLATE_LEAVE_MAIL = "CONST_TEMPLATE_LEAVE_MAIL";
	}
}
