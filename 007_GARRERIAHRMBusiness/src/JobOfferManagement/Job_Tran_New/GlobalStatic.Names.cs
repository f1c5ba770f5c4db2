// Names that Job_Tran_Step_Condition.cs read as GlobalStatic.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class GlobalStatic
	{
		public static class DbConstant
		{
			public const string Action_ID = "Action_ID";
			public const string Col = "Col";
			public const string Condition_Value = "Condition_Value";
			public const string Created_By = "Created_By";
			public const string Created_Date = "Created_Date";
			public const string Creator = "Creator";
			public const string Creator_Org = "Creator_Org";
			public const string Emp_Level_ID = "Emp_Level_ID";
			public const string ID = "ID";
			public const string Is_Deleted = "Is_Deleted";
			public const string Job_Tran_ID = "Job_Tran_ID";
			public const string Job_Tran_Role_ID = "Job_Tran_Role_ID";
			public const string Message = "Message";
			public const string Modified_By = "Modified_By";
			public const string Modified_Date = "Modified_Date";
			public const string Oper = "Oper";
			public const string OrderIndex = "OrderIndex";
			public const string PR_Organization_ID = "PR_Organization_ID";
			public const string PR_Position_ID = "PR_Position_ID";
			public const string Role_ID = "Role_ID";
			public const string Step_ID = "Step_ID";
		}
		public static class FixedData
		{
			public static class YESNO
			{
				public const string NO = "NO";
				public const string YES = "YES";
			}
		}
	}
}
