// Names that Hr_Recruitment_New_Manager.cs read as Dm_FStatus.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_FStatus
	{
		public const string __TABLE = "Dm_FStatus";
		public static class Fields
		{
			public const string FState = "FState";
		}
	}
}
