// Names that Rpt_Change_Pass_User.cs, Rpt_Email_Disciplinary_Reward.cs, Rpt_Email_Minutes_Meeting.cs read as TemplateHtm.X.Y.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class TemplateHtm
	{
		public const string COUNT_FIELD = "COUNT_FIELD";
		public const string Strsymbol = "Strsymbol";
	}
}
