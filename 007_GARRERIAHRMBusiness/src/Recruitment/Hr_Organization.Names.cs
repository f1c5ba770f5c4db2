// Names that Hr_Recruitment_New_Manager.cs read as Hr_Organization.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Organization
	{
		public const string __TABLE = "Hr_Organization";
	}
}
