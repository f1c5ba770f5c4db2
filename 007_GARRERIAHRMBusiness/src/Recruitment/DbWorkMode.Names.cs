// Names that Hr_Recruitment_Round.CandidatesAndEmployeeId.cs read as DbWorkMode.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DbWorkMode
	{
		public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode Offline = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
	}
}
