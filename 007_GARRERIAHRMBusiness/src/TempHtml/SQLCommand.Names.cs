// Names that Rpt_Email_Hr_Certification.cs read as SQLCommand.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SQLCommand
	{
		public const string Rpt_Email_Hr_Certification = "Rpt_Email_Hr_Certification";
	}
}
