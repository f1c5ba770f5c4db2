// Names that Rpt_Hr_Recruitment_Job_Print.cs read as DataTableUtil.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DataTableUtil
	{
		public const string EmptyRow = "EmptyRow";
	}
}
