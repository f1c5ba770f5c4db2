// Names that Hr_Recruitment_Round.6.cs read as DbWorkMode.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DbWorkMode
	{
		public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode Offline = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
	}
}
