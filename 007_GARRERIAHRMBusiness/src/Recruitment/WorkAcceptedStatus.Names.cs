// Names that Hr_Candidates_Position_View.LoadData.cs read as WorkAcceptedStatus.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class WorkAcceptedStatus
	{
		public const string PARAM_NAME = "PARAM_NAME";
	}
}
