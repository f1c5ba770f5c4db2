// Names that Hr_Position_Kpi.cs read as Sys_User.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Sys_User
	{
		public static class Sys_UserTable
		{
			public const string FLD_USER_ID = "FLD_USER_ID";
		}
	}
}
