// Names that Hr_Rec_Job_Description.cs read as MaTm.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MaTm
	{
		public const int TablePr_Hr_Organization = 0;
	}
}
