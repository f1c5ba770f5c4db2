// Names that Hr_Recruitment_Position.cs read as Default.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Default
	{
		public const string Double = "Double";
	}
}
