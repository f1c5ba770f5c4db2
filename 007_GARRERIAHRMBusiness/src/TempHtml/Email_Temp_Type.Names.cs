// Names that Rpt_Email_TaskAssign.cs read as Email_Temp_Type.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Email_Temp_Type
	{
		public const string Email_Assign = "Email_Assign";
	}
}
