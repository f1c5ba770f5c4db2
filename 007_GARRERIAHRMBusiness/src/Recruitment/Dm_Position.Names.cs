// Names that Hr_Recruitment_New_Manager.cs read as Dm_Position.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Position
	{
		public const string __TABLE = "Dm_Position";
		public static class Fields
		{
			public const string FState = "FState";
		}
	}
}
