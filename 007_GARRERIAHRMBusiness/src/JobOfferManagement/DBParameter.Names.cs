// Names that Job_Tran_Config_Employee_Step.GetManager_2.cs read as DBParameter.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class DBParameter
	{
		public static class AppVar
		{
			public const string AppVarDate = "AppVarDate";
			public const string AppVarEmpIds = "AppVarEmpIds";
		}
	}
}
