// Names that Hr_Candidates_Position_Manager.cs read as Hr_Department.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Department
	{
		public const string TABLE_NAME = "Hr_Department";
	}
}
