// What the TimeKeeping, Hr, Certification and Training classes read as Job_Tran_Config_Employee_Step.X: the step table's
// name in the DataSets it fills, the default of a row's Is_Transfer flag (a number not in the tree)
// and the transaction kinds (Job_Tran_Id values) of the configured steps.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Config_Employee_Step
	{
		public const string TABLE_NAME = "Job_Tran_Config_Employee_Step";
		public const int DefautlTransfer = 0;
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string ACCEPT_NOW = "ACCEPT_NOW";

		/// <summary>GetManager as Training_Group_Plan.cs calls it with named arguments (the row and the
		/// organization): the same lookup as the full GetManager.</summary>
		public static System.Data.DataSet GetManager(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string job_tran_id, string employee_id, System.Data.DataRow row, string pr_organization_id)
		{
			return GetManager(GARRERIAMain, job_tran_id, employee_id, pr_organization_id, null, row);
		}

		public static class Sub_ConfigKind_Step
		{
			public const string ADD_HOURS = "ADD_HOURS";
			public const string AFTERT_SHIFT = "AFTERT_SHIFT";
			public const string ANALYSIS = "ANALYSIS";
			public const string APPLY_JOB_SHIFT = "APPLY_JOB_SHIFT";
			public const string BEFORE_SHIFT = "BEFORE_SHIFT";
			public const string BIRTHDAY = "BIRTHDAY";
			public const string CHANGER_HOLDAY = "CHANGER_HOLDAY";
			public const string CHANGE_LEAVE = "CHANGE_LEAVE";
			public const string CHECK_SHIFT_OT = "CHECK_SHIFT_OT";
			public const string CHECK_SHIFT_RS = "CHECK_SHIFT_RS";
			public const string CHECK_SHIFT_WF = "CHECK_SHIFT_WF";
			public const string DAYOFF_RESIGN = "DAYOFF_RESIGN";
			public const string DECISION_PLAN = "DECISION_PLAN";
			public const string DECISSION_APPROVAL_AFTER_SHIFT = "DECISSION_APPROVAL_AFTER_SHIFT";
			public const string DECISSION_APPROVAL_BEFORE_SHIFT = "DECISSION_APPROVAL_BEFORE_SHIFT";
			public const string DECISSION_SHIFT = "DECISSION_SHIFT";
			public const string DIASABLE_EMPLOYEE = "DIASABLE_EMPLOYEE";
			public const string ED_TIMEKEEPING_GIVE = "ED_TIMEKEEPING_GIVE";
			public const string ED_TIMEKEEPING_MACHINE = "ED_TIMEKEEPING_MACHINE";
			public const string ED_TIMEKEEPING_SHIFT = "ED_TIMEKEEPING_SHIFT";
			public const string ED_TIMEKEEPING_SHIFTCHANGE = "ED_TIMEKEEPING_SHIFTCHANGE";
			public const string FIND_SHIFT_MACHINE_OT = "FIND_SHIFT_MACHINE_OT";
			public const string FIND_SHIFT_OT = "FIND_SHIFT_OT";
			public const string FORMULAR_END = "FORMULAR_END";
			public const string HR_EMPLOYEE_ADD_NEW = "HR_EMPLOYEE_ADD_NEW";
			public const string HR_EMPLOYEE_CHANGE_WORK_PLACE = "HR_EMPLOYEE_CHANGE_WORK_PLACE";
			public const string HR_EMPLOYEE_DENY = "HR_EMPLOYEE_DENY";
			public const string HR_EMPLOYEE_RESIGN = "HR_EMPLOYEE_RESIGN";
			public const string MACHINE_TRANSFER = "MACHINE_TRANSFER";
			public const string SALARY_REVIEW = "SALARY_REVIEW";
			public const string TIMEKEEPING_ONLINE = "TIMEKEEPING_ONLINE";
			public const string TRANSACTION_OJT = "TRANSACTION_OJT";
			public const string TRANSACTION_OJT_END = "TRANSACTION_OJT_END";
			public const string TRANSFER_WORK = "TRANSFER_WORK";
		}
	}
}
