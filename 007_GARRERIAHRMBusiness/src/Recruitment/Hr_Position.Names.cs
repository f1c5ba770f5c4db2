// Names that Hr_Candidates_Position_Manager.cs read as Hr_Position.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Position
	{
		public const string TABLE_NAME = "Hr_Position";
	}
}
