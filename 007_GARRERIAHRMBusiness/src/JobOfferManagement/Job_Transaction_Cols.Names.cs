// Names that Job_TransactionExtensions.cs read as Job_Transaction_Cols.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Transaction_Cols
	{
		public const string date_End = "date_End";
		public const string date_Start = "date_Start";
		public const string duration = "duration";
		public const string emp_id = "emp_id";
		public const string emp_id_f = "emp_id_f";
		public const string emp_id_f_refu = "emp_id_f_refu";
		public const string employee_id = "employee_id";
		public const string fr_key = "fr_key";
		public const string is_send_manager = "is_send_manager";
		public const string job_tran_cmt = "job_tran_cmt";
		public const string job_tran_des_status = "job_tran_des_status";
		public const string job_tran_id = "job_tran_id";
		public const string job_tran_status = "job_tran_status";
		public const string mas_fr_key = "mas_fr_key";
		public const string org_fr_key_f = "org_fr_key_f";
		public const string type_plan = "type_plan";
	}
}
