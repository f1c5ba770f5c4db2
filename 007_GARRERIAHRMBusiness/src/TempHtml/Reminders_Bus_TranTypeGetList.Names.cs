// Names that Rpt_Email_TaskAssign.cs read as Reminders_Bus_TranTypeGetList.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Reminders_Bus_TranTypeGetList
	{
		public const string DEADLINE_DAY = "DEADLINE_DAY";
	}
}
