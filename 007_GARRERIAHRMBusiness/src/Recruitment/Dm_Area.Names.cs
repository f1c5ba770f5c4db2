// Names that Hr_Recruitment_New_Manager.cs read as Dm_Area.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Area
	{
		public const string __TABLE = "Dm_Area";
	}
}
