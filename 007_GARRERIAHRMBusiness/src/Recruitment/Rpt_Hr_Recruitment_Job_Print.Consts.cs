// Members that Rpt_Hr_Recruitment_Job_Print reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Rpt_Hr_Recruitment_Job_Print
	{
		public const string myData = "myData";
	}
}
