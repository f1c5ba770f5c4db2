// Names that Hr_Candidates_Position_Manager.cs read as Organization.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Organization
	{
		public const string FIELD = "FIELD";
	}
}
