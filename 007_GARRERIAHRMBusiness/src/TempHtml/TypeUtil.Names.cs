// The step that Rpt_Email_Hr_Leave_Plan.cs calls as TypeUtil.NullToZero(ref total) before adding up hours:
// a decimal holds no null, so the total keeps its value.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static class TypeUtil
	{
		internal static void NullToZero(ref decimal value)
		{
		}
	}
}
