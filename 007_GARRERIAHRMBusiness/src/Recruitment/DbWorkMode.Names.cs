// Names that Hr_Recruitment_Round.6.cs read as DbWorkMode.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DbWorkMode
	{
		public const string Offline = "Offline";
	}
}
