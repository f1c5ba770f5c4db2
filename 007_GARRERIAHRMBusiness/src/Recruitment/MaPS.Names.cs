// Names that Hr_Rec_Job_Description.cs, Hr_Rec_Job_Description_Detail.cs read as MaPS.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MaPS
	{
		public const string DmpViewMyPosition = "DmpViewMyPosition";
	}
}
