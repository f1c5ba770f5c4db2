// Names that Hr_Candidates_Info_New.11.cs read as WorkingModeDTO.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class WorkingModeDTO
	{
		public const string SQL = "";
	}
}
