// Members that Rpt_Meeting_Invitation reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public partial class Rpt_Meeting_Invitation
	{
		public const string tn_report_info = "tn_report_info";
	}
}
