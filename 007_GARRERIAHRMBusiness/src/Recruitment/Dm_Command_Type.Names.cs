// Names that Hr_Recruitment_New_Manager.cs read as Dm_Command_Type.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Dm_Command_Type
	{
		public const string __TABLE = "Dm_Command_Type";
		public static class Fields
		{
			public const string FState = "FState";
			public const string Org_Code = "Org_Code";
		}
	}
}
