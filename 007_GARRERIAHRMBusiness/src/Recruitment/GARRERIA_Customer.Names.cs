// Names that Hr_Recruitment_Round.CandidatesAndEmployeeId.cs read as GARRERIA_Customer.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIA_Customer
	{
		public const int Galmetor = 0;
	}
}
