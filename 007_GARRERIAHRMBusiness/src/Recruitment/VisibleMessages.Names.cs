// Names that Hr_Candidates_Position_View.LoadData.cs read as VisibleMessages.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class VisibleMessages
	{
		public const string DisplayText_1 = "DisplayText_1";
		public const string DisplayText_2 = "DisplayText_2";
	}
}
