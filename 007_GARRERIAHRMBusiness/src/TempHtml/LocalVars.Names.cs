// Names that Rpt_Email_Uniform_Register.cs read as LocalVars.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class LocalVars
	{
	}
}
