// Names that Hr_Candidates_Emergency_Contact.cs read as SQLID.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SQLID
	{
		public const string HR_CANDIDATES_EMERGENCY_CONTACT = "HR_CANDIDATES_EMERGENCY_CONTACT";
	}
}
