// Names that Hr_Employee_Task_Assign.ZaloAndReminders.cs, Job_Tran_Config.SendEmail_TaskService.cs, Job_Transaction.SycnCancel.cs read as Job_Transaction.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Transaction
	{
		public const string HR_APPLICANT_CODE = "HR_APPLICANT_CODE";
		public const string HR_APPLICANT_NAME = "HR_APPLICANT_NAME";
		public const string HR_EMPLOYEE_TASK_ASSIGN = "HR_EMPLOYEE_TASK_ASSIGN";
		public const string HR_WORK_DATE_ONNOW = "HR_WORK_DATE_ONNOW";
		public const string HR_WORK_TIME_ONNOW = "HR_WORK_TIME_ONNOW";
		public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
		public const string JOB_TRAN_TYPE = "JOB_TRAN_TYPE";
		public const string KeyReferenceField = "KeyReferenceField";
		public const string ReviewTextField = "ReviewTextField";
		public readonly string StatusField = "StatusField";
		public const string SubmitTextField = "SubmitTextField";
		// The object's own DataSet and DataTable, as Job_Transaction.CheckFinalLoadByFrKey.cs loads into them.
		private System.Data.DataSet _dataSet { get { return DataSet; } }
		private System.Data.DataTable _dataTable { get { return DataTable; } set { DataTable = value; } }
	}
}
