// Names that Hr_Rec_Job_Description.cs read as MaTm.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MaTm
	{
		public const string TablePr_Hr_Organization = "Pr_Hr_Organization";
	}
}
