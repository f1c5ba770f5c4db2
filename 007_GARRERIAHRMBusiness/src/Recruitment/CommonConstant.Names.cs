// Names that Hr_Candidates_Position_Manager.cs read as CommonConstant.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class CommonConstant
	{
		public const int ONE = 0;
		public const int TWO = 0;
		public const int ZERO = 0;
	}
}
