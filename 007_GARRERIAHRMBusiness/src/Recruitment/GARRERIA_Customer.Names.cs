// Names that Hr_Recruitment_Round.6.cs read as GARRERIA_Customer.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIA_Customer
	{
		public const int Galmetor = 0;
	}
}
