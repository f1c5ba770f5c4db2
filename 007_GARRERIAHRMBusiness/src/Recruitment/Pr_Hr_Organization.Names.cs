// Names that Hr_Recruitment_New_Manager.cs read as Pr_Hr_Organization.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Pr_Hr_Organization
	{
		public const string __TABLE = "Pr_Hr_Organization";
	}
}
