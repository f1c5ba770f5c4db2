// Names that Cd_Supervion_Transfer.cs read as ConstantUtils.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class ConstantUtils
	{
		public static class CD
		{
			public static class View
			{
				public const string And_Job_tran_status_2 = "And_Job_tran_status_2";
				public const string And_Job_tran_status_3 = "And_Job_tran_status_3";
				public const string Cd_Cd_Supervision = "Cd_Cd_Supervision";
			}
		}
		public static class CommonUtils
		{
			public const string And_IS_CONFIRM_STATUS = "And_IS_CONFIRM_STATUS";
			public const string EMPLOYEE_EXPIRED_DATESTATUS = "EMPLOYEE_EXPIRED_DATESTATUS";
		}
		public static class SqlMaster
		{
			public const string GetEmployeeDataByIDList = "";
		}
	}
}
