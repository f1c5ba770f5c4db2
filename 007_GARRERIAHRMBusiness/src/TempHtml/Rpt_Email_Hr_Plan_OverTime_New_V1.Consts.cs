// Members that Rpt_Email_Hr_Plan_OverTime_New_V1 reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Hr_Plan_OverTime_New_V1
	{
		public const string TableNamePK = "TableNamePK";
	}
}
