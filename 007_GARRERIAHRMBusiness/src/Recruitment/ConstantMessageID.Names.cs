// Names that Hr_Candidates_Position_Manager.cs read as ConstantMessageID.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ConstantMessageID
	{
		public const string ERROR_103 = "ERROR_103";
	}
}
